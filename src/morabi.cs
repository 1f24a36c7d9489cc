/*
 * Slows scaled game time almost to a stop by setting Time.timeScale to 0.001. It does this when
 * the object starts and again whenever puse_for_morabi is called. Its arrays are created with
 * morabi_tedad_status (20) slots each.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using norlatro.Tag_ConnectToServer;
using norlatro;

public class morabi : MonoBehaviour {
	public total_script total_in_morabi;
	public ui_sound ui_sound_in_morabi;
	private const int morabi_tedad_status= 20;

	public static int Counter_Rahnam_msg;
	public  int[] help_morabi_status=new int[morabi_tedad_status];

	public Image img_morabi_curr;
	public Sprite img_beranko,img_shefer,img_toni;
	public string[] str_help_morabi=new string[morabi_tedad_status];
	public Text txt_morabi_help1;
	public string[] str_rtl_help_morabi=new string[morabi_tedad_status];
	public Text txt_rtl_msg_morabi;
	public Sprite[] image_morabi_status=new Sprite[morabi_tedad_status];

	public GameObject Panel_help_morabi;
	public Text txt_msg_counter;
	public GameObject Panel_user_reward;
	void Start () 
	{
		// At 0.001, one real second advances scaled time by one millisecond, so any motion driven
		// by Time.deltaTime nearly stops.
		Time.timeScale = 0.001f;
		print ("timeScale  "+Time.timeScale);
	}




	public void set_img_morabi_in_panelha(){

	}

	public void puse_for_morabi()
	{
		Time.timeScale=0.001f;

	}

}
