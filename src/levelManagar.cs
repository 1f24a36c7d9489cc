/*
 * Shows the lock and 0 to 3 stars for one level button, and starts that level when the button is
 * used.
 */
using UnityEngine;



public class levelManagar : MonoBehaviour {

	public GameObject marhaleHA ,imge_lock;

	public GameObject star1, star2, star3;
	private total_script Total_script;
	public int shomareMarhale ;

	public bool ejaze_startGame = true;
	void Start () {
		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>() ;
		
		// The GameObject's name must be a plain integer, or int.Parse throws and the button is
		// never set up.
		shomareMarhale = int.Parse(this.gameObject.name);
        chekLevel();
		print("start game=");

	}
	public void chekLevel()
	{

        print("2");
		if ((PlayerPrefs.GetInt("akharinMarhale") == 0)&&(shomareMarhale == 1) ){
            
			imge_lock.SetActive(false);
		}else if(PlayerPrefs.GetInt("akharinMarhale") + 1 >= shomareMarhale ){
			imge_lock.SetActive(false);

				// A stored star count outside 0 to 3 leaves the stars as they were.
				if (PlayerPrefs.GetInt("starMarhale"+shomareMarhale) == 0){
					star1.SetActive(false);
					star2.SetActive(false);
					star3.SetActive(false);
				}else if (PlayerPrefs.GetInt("starMarhale"+shomareMarhale) == 1){
					star1.SetActive(true);
					star2.SetActive(false);
					star3.SetActive(false);
				}else if (PlayerPrefs.GetInt("starMarhale"+shomareMarhale) == 2){
					star1.SetActive(true);
					star2.SetActive(true);
					star3.SetActive(false);
				}else if (PlayerPrefs.GetInt("starMarhale"+shomareMarhale) == 3){
					star1.SetActive(true);
					star2.SetActive(true);
					star3.SetActive(true);
				}


		}else {
			
			imge_lock.SetActive(true);
		}
		
	}
	/// <summary>
	/// Depends on Start having found Total_script first.
	/// </summary>
	public void startGame()
	{
			Total_script.level = shomareMarhale;
			Total_script.halate_marhaleii = true;
            Total_script.entekhabMainPlayer = 2;
			Total_script.ejazeShoruBazi = true;
			marhaleHA.SetActive(false);
		
	}
}
