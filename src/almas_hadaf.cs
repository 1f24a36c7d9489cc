/*
 * Places the object at one of three spawn points and sweeps it left and right between two markers
 * until a Ball-tagged collider touches it. It is credited to shared counters on total_script only
 * once that same shot is also flagged by colider_tuye_darvaze through daghighan_alan_goal_shod.
 * Update restarts the move_x coroutine every frame, and harkat_ghableSHOOT lets only one sweep run
 * at a time. A ball hit sets bakhord_be_almas, stops the sweep, hides diamond_texture and shows
 * particle. The crediting block then runs at most once because ejaze_efzayesheAlas is cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class almas_hadaf : MonoBehaviour
{
   
    
    total_script Total_script;
    public colider_tuye_darvaze colider_tuye_darvaze_Script;
    public bool bakhord_be_almas;
    /// <summary>
    /// Guard for move_x. It is cleared before the coroutine's first yield and set again when its
    /// loop ends, so the per-frame StartCoroutine calls never run two sweeps at once.
    /// </summary>
    bool harkat_ghableSHOOT=true;
    public float speed_LeftRight=1.5f;

    public GameObject left_point,right_point;
    public GameObject diamond_texture;
    public GameObject place1,place2,place3;
    bool ejaze_LeftRight=true;
    bool ejaze_efzayesheAlas=true;
    public GameObject particle;
    UnityEngine.SceneManagement.Scene scene;

    public void Start()
    {
        scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        // Needs the inspector reference to be assigned, because it is replaced by the
        // colider_tuye_darvaze component on that same object.
        colider_tuye_darvaze_Script=colider_tuye_darvaze_Script.GetComponent<colider_tuye_darvaze>();
        // Unity's integer Random.Range excludes the upper bound, so place_random is 0, 1 or 2, and
        // exactly one of the branches below runs.
        int place_random=Random.Range(0,3);
        if(place_random==0)
        {
            transform.position=new Vector3(place1.transform.position.x,
                                            place1.transform.position.y,
                                            place1.transform.position.z);
        }
        else if(place_random==1)
        {
            transform.position=new Vector3(place2.transform.position.x,
                                            place2.transform.position.y,
                                            place2.transform.position.z);
        }
        else if(place_random==2)
        {
            transform.position=new Vector3(place3.transform.position.x,
                                            place3.transform.position.y,
                                            place3.transform.position.z);
        }
    }
    
    void Update()
    {
        if(bakhord_be_almas && colider_tuye_darvaze_Script.daghighan_alan_goal_shod && ejaze_efzayesheAlas)
        {
            // Cleared before the increments so the three counters and the target check fire once,
            // even if both flags stay true on later frames.
            ejaze_efzayesheAlas=false;
            Total_script.hadafDarvaze_almas++;
            Total_script.shekarAlmasMarhale++;
            Total_script.almas_chalesh++;

            // Only in halate_marhaleii mode. Once shekarAlmasMarhale reaches mamuriat[6], that
            // target is zeroed, and star 2 is shown if mamuriatStar_2 is ShekarAlmas; otherwise
            // star 3 is shown.
            if(Total_script.halate_marhaleii && Total_script.shekarAlmasMarhale>=Total_script.mamuriat[6])
            {
                
                Total_script.mamuriat[6]=0;
                if(Total_script.mamuriatStar_2=="ShekarAlmas")
                {
                    Total_script.ma_Star_2_daryaftShod=true;
                    Total_script.Star2_gamePlay.SetActive(true);
                }
                else
                {
                    Total_script.ma_Star_3_daryaftShod=true;
                    Total_script.Star3_gamePlay.SetActive(true);
                }
                
            }
            Total_script.almas_dametGarm=true;
        }

        StartCoroutine("move_x");

        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Ball")
        {
            bakhord_be_almas=true;
            print("almasssss!!!!");
            ejaze_LeftRight=false;
            harkat_ghableSHOOT=false;
            diamond_texture.SetActive(false);
            particle.SetActive(true);
        } 
    }

    IEnumerator move_x()
    {
        if(harkat_ghableSHOOT)
        {
            if(transform.position.x<right_point.transform.position.x)
            {
                harkat_ghableSHOOT=false;
                while(transform.position.x<right_point.transform.position.x && ejaze_LeftRight)
                {
                // Subtracting a negative x moves right at speed_LeftRight units per second. For
                // example, speed 1.5 at 0.02 s per frame gives 0.03 units per frame.
                transform.position-=new Vector3(-speed_LeftRight,0f,0f)*Time.deltaTime;
                yield return null;
                }
                harkat_ghableSHOOT=true;
            }
            else if(transform.position.x>=right_point.transform.position.x)
            {
                harkat_ghableSHOOT=false;
                while(transform.position.x>=left_point.transform.position.x && ejaze_LeftRight)
                {
                    transform.position-=new Vector3(speed_LeftRight,0f,0f)*Time.deltaTime;
                    yield return null;
                }
                harkat_ghableSHOOT=true;
            }
        }




        
    }

}
