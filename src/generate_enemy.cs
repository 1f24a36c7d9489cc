/*
 * Picks the enemy setup for a match when the object starts, working on a shared total_script found
 * by tag. Start first maps total_script.team_enemy to the values of A, B, C and kh. It then writes
 * a combination code to total_script.tarkib: 0 in marhaleii mode, and a random code in normal play
 * (neither tamrini nor marhaleii). The code is built from the lig_counter tier, darajeSakhtiTarkib
 * and a random pick. Start then launches the GenerEnemy coroutine, so that code is already written
 * when the coroutine begins.
 */
using UnityEngine;

public partial class generate_enemy : MonoBehaviour {

  public UnityEngine.AI.NavMeshSurface surface_nav;

  public GameObject[] enemy;
  public GameObject[] enemy_khialy;
  public GameObject[] enemy_fantezi;
  public GameObject narenjakeDoodza;
  public GameObject narenjakeEnfejari;

public GameObject roghan;
public GameObject chale;

public GameObject[] maneD2;
private bool junevarBashe = false;



public GameObject star3D_moterharrek;
public GameObject star3D_sabet;

/// <summary>
/// These counters and the flag below start at zero or false for each new instance of the component.
/// </summary>
private int roghan1 = 0;
private int enfejari1 = 0;
private int doodza1 = 0;
private int enemy_khialy1 = 0;
private bool ejaze_optionE = false;

 /// <summary>
 /// Public Transform arrays are filled in the Unity Inspector, not in Start.
 /// </summary>
 public  Transform[] spownPoint;
 public  Transform[] sPoint2;

/// <summary>
/// Both references are cached in Start; if no object carries the tag, GetComponent is called on
/// null and throws.
/// </summary>
private total_script Total_script;
private pe_es Pe_es_script;


void Start () {

	Total_script = GameObject.FindGameObjectWithTag ("Total").GetComponent<total_script> ();
	Pe_es_script = GameObject.FindGameObjectWithTag ("copy_All").GetComponent <pe_es>();


// This reset runs before any spawning starts, so each new generator begins with the flag cleared.
Total_script.nabudKardaneEnemyHA = false;


 // Teams 4 to 8 give A, B and C one shared value. Team 8 leaves kh untouched, and any other team
 // value leaves all four unchanged.
 if (Total_script.team_enemy == 2) {
		
		A = 1;
        B = 2;
        C = 3;
        kh = 2;
	}

 else if (Total_script.team_enemy == 1) {

        A = 4;
        B = 5;
        C = 6;
        kh = 1;
    } else if (Total_script.team_enemy == 3) {

        A = 7;
        B = 8;
        C = 9;
        kh = 3;
    } else if (Total_script.team_enemy == 4) {

        A = 10;
        B = 10;
        C = 10;
        kh = 4;
    } else if (Total_script.team_enemy == 5) {

        A = 11;
        B = 11;
        C = 11;
        kh = 5;
    } else if (Total_script.team_enemy == 6) {

        A = 12;
        B = 12;
        C = 12;
        kh = 6;
    } else if (Total_script.team_enemy == 7) {

        A = 13;
        B = 13;
        C = 13;
        kh = 7;
    }else if (Total_script.team_enemy == 8) {

        A = 14;
        B = 14;
        C = 14;
    }






    // In marhaleii mode tarkib is forced to 0, and the random block below is skipped because it
    // requires marhaleii to be false.
    if (Total_script.halate_marhaleii == true)
    {
		Total_script.tarkib = 0;
	}







    if (Total_script.halate_tamrini == false && Total_script.halate_marhaleii == false)
    {
        // The int overload of Random.Range excludes its upper bound, so i1 is 1, 2, 3 or 4.
        int i1 = Random.Range(1, 5);

		// The code is 100 + 10 × difficulty + i1, with any difficulty of 4 or more counted as 4.
		// For example, difficulty 2 with i1 = 3 gives 123. A difficulty below 1 matches no branch
		// and keeps the earlier tarkib.
		if (Total_script.darajeSakhtiTarkib == 1) {			
			if (i1 == 1) {
				Total_script.tarkib = 111;
			}
			if (i1 == 2) {
				
				Total_script.tarkib = 112;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 113;

			}
			if (i1 == 4) {
				
				Total_script.tarkib = 114;

			}
		}





		if (Total_script.darajeSakhtiTarkib == 2) {
			if (i1 == 1) {
				
				Total_script.tarkib = 121;

			}
			if (i1 == 2) {
				
				Total_script.tarkib = 122;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 123;

			}
			if (i1 == 4) {
				
				Total_script.tarkib = 124;

			}
		
		}

		if (Total_script.darajeSakhtiTarkib == 3) {
			if (i1 == 1) {
				
				Total_script.tarkib = 131;

			}
			if (i1 == 2) {
				
				Total_script.tarkib = 132;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 133;

			}
			if (i1 == 4) {
				
				Total_script.tarkib = 134;
			}
		}
		if (Total_script.darajeSakhtiTarkib >= 4) {
			if (i1 == 1) {
				
				Total_script.tarkib = 141;

			}
			if (i1 == 2) {
				
				Total_script.tarkib = 142;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 143;
			}
			if (i1 == 4) {
				
				Total_script.tarkib = 144;

			}
		}

		




		// Tiers 1 and 2 write the same 1xx code as the blocks above, and a lig_counter of 0 or
		// less keeps that value.
		if (Total_script.lig_counter == 1 ||Total_script.lig_counter == 2 ) {

			if (Total_script.darajeSakhtiTarkib == 1) {			
				if (i1 == 1) {
					Total_script.tarkib = 111;
				}
				if (i1 == 2) {
					
					Total_script.tarkib = 112;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 113;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 114;

				}
			}


			if (Total_script.darajeSakhtiTarkib == 2) {
				if (i1 == 1) {
					
					Total_script.tarkib = 121;

				}
				if (i1 == 2) {
					
					Total_script.tarkib = 122;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 123;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 124;

				}

			}

			if (Total_script.darajeSakhtiTarkib == 3) {
				if (i1 == 1) {
					
					Total_script.tarkib = 131;

				}
				if (i1 == 2) {
					
					Total_script.tarkib = 132;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 133;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 134;

				}

			}
		if (Total_script.darajeSakhtiTarkib >= 4) {
			if (i1 == 1) {
				
				Total_script.tarkib = 141;

			}
			if (i1 == 2) {
				
				Total_script.tarkib = 142;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 143;
			}
			if (i1 == 4) {
				
				Total_script.tarkib = 144;

			}
		}

		}



		else if (Total_script.lig_counter >= 3) {

			if (Total_script.darajeSakhtiTarkib == 1) {			
				if (i1 == 1) {
					Total_script.tarkib = 211;
				}
				if (i1 == 2) {
					
					Total_script.tarkib = 212;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 213;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 214;

				}
			}


			if (Total_script.darajeSakhtiTarkib == 2) {
				if (i1 == 1) {
					
					Total_script.tarkib = 221;

				}
				if (i1 == 2) {
					
					Total_script.tarkib = 222;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 223;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 224;

				}

			}

			if (Total_script.darajeSakhtiTarkib == 3) {
				if (i1 == 1) {
					
					Total_script.tarkib = 231;

				}
				if (i1 == 2) {
					
					Total_script.tarkib = 232;

				}
				if (i1 == 3) {
					
					Total_script.tarkib = 233;

				}
				if (i1 == 4) {
					
					Total_script.tarkib = 234;

				}

			}
		if (Total_script.darajeSakhtiTarkib >= 4) {
			if (i1 == 1) {
				
				Total_script.tarkib =241;

			}
			if (i1 == 2) {
				
				Total_script.tarkib = 242;

			}
			if (i1 == 3) {
				
				Total_script.tarkib = 243;
			}
			if (i1 == 4) {
				
				Total_script.tarkib = 244;

			}
		}





		}

    }


    // The coroutine is started by its string name, so renaming the method without updating this
    // string stops it from running.
    StartCoroutine("GenerEnemy");


}
}
