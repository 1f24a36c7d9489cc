/*
 * Fills a TV-style group leaderboard with one row per server record, across four tabs: online
 * matches, honors, packs and options. Each insatiate_ method splits a semicolon-separated record,
 * writes its fields into the row at index shomare_record, and marks the row with the "me"
 * background when a user code in the record equals PlayerPrefs "code_user". Each method also
 * raises newest_event_time_TV_G to the record's timestamp. Only row 0 sets the tab's "updated ago"
 * label through show_time_Tab_TV. setLastSeenTv_Grp then saves the newest timestamp seen so far.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class tvGroup_mgr : MonoBehaviour {

	public OptionGen OptionGen_in_tvGroup_mgr;

	public GameObject  Icon_TV_anim_Grp;
	public group_mgr  group_mgr_in_tvGroup_mgr;

	/// <summary>
	/// The left and right online arrays hold 6 rows and the other tabs hold 7, so a larger
	/// shomare_record throws when the row is written.
	/// </summary>
	public Text[] Left_txt_tedadM_arr=new Text[6];

	public Text[] Left_txt_UserName_arr=new Text[6];

	public Text[] Left_txt_GrpName_arr=new Text[6];

	public Text[] Right_txt_tedadM_arr=new Text[6];

	public Text[] Right_txt_UserName_arr=new Text[6];

	public Text[] Right_txt_GrpName_arr=new Text[6];

	public Image[] bg_rank2_MyGrpOnline_arr  =new Image[7];
	public Text txt_UpdateTimeOnline;
	//-----medal
	public Text[] Honor_txt_UserName_arr=new Text[7];
	public Text txt_UpdateTimeHonor;
	public  GameObject[] CUP_obj_arr=new GameObject[7];
	public  GameObject[] almas_obj_arr=new GameObject[7];
	public  GameObject[] drible_obj_arr=new GameObject[7];
	public  GameObject[] starInGamePlay_obj_arr=new GameObject[7];
	public  GameObject[] bordPayapey_obj_arr=new GameObject[7];
	public  GameObject[] aghayeGoal_obj_arr=new GameObject[7];
	public  GameObject[] SeStar_obj_arr=new GameObject[7];
	public  GameObject[] turStar_obj_arr=new GameObject[7];
	public  GameObject[] txt_rotbe_Tur_arr=new GameObject[7];
	public Image[] bg_rank2_MyGrpHonor_arr=new Image[7];

	//---------------pack
	public Text[] Pack_txt_UserName_arr=new Text[7];
	public  GameObject[] Panel_baste_ebtedaei_arr=new GameObject[7];
	public  GameObject[] Panel_baste_jazab_arr=new GameObject[7];
	public  GameObject[] Panel_baste_khafan_arr=new GameObject[7];
	public  GameObject[] Panel_baste_uzi_arr=new GameObject[7];
	public  GameObject[] Panel_baste_Herfeiha_arr=new GameObject[7];
	public  GameObject[] Panel_baste_syberiai_arr=new GameObject[7];
	public Text txt_UpdateTimePack;
	public Image[] bg_rank2_MyGrpPack_arr=new Image[7];
	//-----------option

	public  Image[] img_Option_arr=new Image[7];
	public  Text[] txt_Option_Name_arr=new Text[7];
	public Text[] Option_txt_UserName_arr=new Text[7];
	public Text txt_UpdateTimeOption;
	public Image[] bg_rank2_MyGrpOption_arr=new Image[7];

	/// <summary>
	/// Online record layout used here: [0] and [2] are user codes, [1] and [3] user names, [5] and
	/// [7] group names, [8] and [9] per-side counts, and [10] the timestamp in seconds.
	/// </summary>
	public void insatiate_MyGrpOnlineResult(string record,int shomare_record)
	{
		var record2=record.Split(new char[1] { ';'});
		// Logs every piece except the last, which is empty when the record ends with ';'.
		for(int i=0; i<(record2.Length)-1;i++)
		{
			print(record2[i]);
		}
			// Only the first row drives the tab label, so the shown age is row 0's timestamp and
			// not the newest one.
			if(shomare_record==0)
			show_time_Tab_TV(txt_UpdateTimeOnline,record2[10]+"");
	

		// A timestamp that does not parse as int is logged and skipped, which leaves the running
		// maximum unchanged while the row is still filled.
		try{
			if(newest_event_time_TV_G < int.Parse(record2[10]))
			{
				newest_event_time_TV_G =int.Parse(record2[10]);
			}
		}catch(Exception e){
			Debug.Log("Horrible things happened!");
		}
//------------------------team Left and Right set name and score------
		Left_txt_tedadM_arr[shomare_record].text=record2[8]+"";
		Right_txt_tedadM_arr[shomare_record].text=record2[9]+"";
		
		Left_txt_UserName_arr[shomare_record].text=record2[1]+"";	
		Right_txt_UserName_arr[shomare_record].text=record2[3]+"";
		Left_txt_GrpName_arr[shomare_record].text=record2[5]+"";
		Right_txt_GrpName_arr[shomare_record].text=record2[7]+"";
		//--------------------------------------------
		if(record2[0]+""==PlayerPrefs.GetString("code_user") || record2[2]+""==PlayerPrefs.GetString("code_user"))
		{
			bg_rank2_MyGrpOnline_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_me;
		}else
		{
			bg_rank2_MyGrpOnline_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_other;
		}
	}

	/// <summary>
	/// Honor record layout: [0] user code, [1] user name, [2] challenge key and [4] timestamp; [3]
	/// is not read.
	/// </summary>
	public  void insatiate_MyGrpHonorLater(string record,int shomare_record)
	{
		var record2=record.Split(new char[1] { ';'});
		for(int i=0; i<(record2.Length)-1;i++)
		{
			print(record2[i]);
		}
		if(shomare_record==0)
			show_time_Tab_TV(txt_UpdateTimeHonor,record2[4]+"");

		try{
			if(newest_event_time_TV_G < int.Parse(record2[4]))
			{
				newest_event_time_TV_G =int.Parse(record2[4]);
			}
		}catch(Exception e){
			Debug.Log("Horrible things happened!");
		}
		Honor_txt_UserName_arr[shomare_record].text=record2[1]+"";
		// Each known key turns on one medal object in this row. An unmatched key turns nothing on,
		// and objects already active from earlier calls are not turned off here.
		if(record2[2]=="Chalesh_Saturday1"){
			almas_obj_arr[shomare_record].SetActive(true);
		}else  if(record2[2]=="Chalesh_Sunday1"){
			drible_obj_arr[shomare_record].SetActive(true);
		}else  if(record2[2]=="Chalesh_Monday1"){
			starInGamePlay_obj_arr[shomare_record].SetActive(true);
		}else  if(record2[2]=="Chalesh_Tuesday1"){
			bordPayapey_obj_arr[shomare_record].SetActive(true);
		}else  if(record2[2]=="Chalesh_Wednesday1"){
			aghayeGoal_obj_arr[shomare_record].SetActive(true);
		}else  if(record2[2]=="Chalesh_Thursday1"){
			SeStar_obj_arr[shomare_record].SetActive(true);
		}
		
		//--------------------------------------------
		if(record2[0]+""==PlayerPrefs.GetString("code_user") )
		{
			bg_rank2_MyGrpHonor_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_me;
		}else
		{
			bg_rank2_MyGrpHonor_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_other;
		}
	}

	/// <summary>
	/// Pack record layout: [0] user code, [1] user name, [4] pack key and [5] timestamp.
	/// </summary>
	public void insatiate_MyGrpPackLater(string record,int shomare_record)
	{
		var record2=record.Split(new char[1] { ';'});
		
		for(int i=0; i<(record2.Length)-1;i++)
		{
			print(record2[i]);
		}
		
		if(shomare_record==0)
			show_time_Tab_TV(txt_UpdateTimePack,record2[5]+"");
		
		try{
			if(newest_event_time_TV_G < int.Parse(record2[5]))
			{
				newest_event_time_TV_G =int.Parse(record2[5]);
			}
		}catch(Exception e){
			Debug.Log("Horrible things happened!");
		}
		Pack_txt_UserName_arr[shomare_record].text=record2[1]+"";
		
		// Works like the honor medals: one panel is activated per recognized key, and nothing is
		// hidden.
		if(record2[4]=="baste_ebtedaei"){
			Panel_baste_ebtedaei_arr[shomare_record].SetActive(true);
		}else  if(record2[4]=="baste_jazab"){
			Panel_baste_jazab_arr[shomare_record].SetActive(true);
		}else  if(record2[4]=="baste_khafan"){
			Panel_baste_khafan_arr[shomare_record].SetActive(true);
		}else  if(record2[4]=="baste_uzi"){
			Panel_baste_uzi_arr[shomare_record].SetActive(true);
		}else  if(record2[4]=="baste_Herfeiha"){
			Panel_baste_Herfeiha_arr[shomare_record].SetActive(true);
		}else  if(record2[4]=="baste_syberiai"){
			Panel_baste_syberiai_arr[shomare_record].SetActive(true);
		}
		
		if(record2[0]+""==PlayerPrefs.GetString("code_user") )
		{
			bg_rank2_MyGrpPack_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_me;
		}else
		{
			bg_rank2_MyGrpPack_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_other;
		}

	}
	/// <summary>
	/// Option record layout: [0] user code, [1] user name, [4] card latin name and [5] timestamp.
	/// The card is looked up in OptionGen's parallel name, image and display-name arrays.
	/// </summary>
	public void insatiate_MyGrpOptionLater(string record,int shomare_record)
	{
		var record2=record.Split(new char[1] { ';'});
		
		for(int i=0; i<(record2.Length)-1;i++)
		{
			print(record2[i]);
		}
		
		string card="--";
		int number_card=-1;
		card=record2[4]+"";
		if(shomare_record==0)
			show_time_Tab_TV(txt_UpdateTimeOption,record2[5]+"");
		
		try{
			if(newest_event_time_TV_G < int.Parse(record2[5]))
			{
				newest_event_time_TV_G =int.Parse(record2[5]);
			}
		}catch(Exception e){
			Debug.Log("Horrible things happened!");
		}
		Option_txt_UserName_arr[shomare_record].text=record2[1]+"";
		//-----------for----------
		for(int i=0;i<(OptionGen_in_tvGroup_mgr.Option_latin_Name_arr).Length;i++){
			if(OptionGen_in_tvGroup_mgr.Option_latin_Name_arr[i]==card){
				
				number_card=i+1;
				
			}
			
		}
		print("card_name:  "+ card+ "number_card:  "+number_card);
		
		//-----------------end for
		if(number_card>0){
		img_Option_arr[shomare_record].sprite =OptionGen_in_tvGroup_mgr.goal_imgs[number_card-1];
		txt_Option_Name_arr[shomare_record].text =OptionGen_in_tvGroup_mgr.Option_Name_arr[number_card-1];
		}
		
		// Runs even when no card matched, so the row keeps its previous sprite at that sprite's
		// native size.
		img_Option_arr[shomare_record].SetNativeSize();
		
		if(record2[0]+""==PlayerPrefs.GetString("code_user") )
		{
			bg_rank2_MyGrpOption_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_me;
		}else
		{
			bg_rank2_MyGrpOption_arr[shomare_record].sprite = group_mgr_in_tvGroup_mgr.bg_row_leaderBoard_other;
		}
		
	}

	/// <summary>
	/// Running maximum of the record timestamps, in seconds, shared by all four insatiate_ methods.
	/// </summary>
	public long newest_event_time_TV_G;
	/// <summary>
	/// Shows how long ago time_payam was, measured against group_mgr.timeServer2; both parse as
	/// seconds. Any parse failure is logged and leaves the label untouched, and so does a
	/// difference of zero or less.
	/// </summary>
	public void show_time_Tab_TV(Text txt_UpdateTime, string time_payam)
	{
		try{
			long timeServer_long=long.Parse(group_mgr.timeServer2);
			long tafazol_time;
			long time_payam_long = long.Parse(time_payam);
			tafazol_time = timeServer_long - time_payam_long;
			if(tafazol_time>0){
				TimeSpan t = TimeSpan.FromSeconds(double.Parse(tafazol_time.ToString()));
				// A DateTime built from the elapsed ticks starts at year 1, month 1, day 1. Year,
				// month and day therefore subtract 1, while hour, minute and second are used as
				// they are. For example, 90061 s gives day 2 and hour 1, so the day branch shows
				// 1. Only the largest non-zero unit is shown.
				if(new DateTime(t.Ticks).Year>1)
				{
					txt_UpdateTime.text ="آپدیت: " +(new DateTime(t.Ticks).Year-1).ToString() + " سال پیش " ;
				}else if(new DateTime(t.Ticks).Month>1)
				{
					txt_UpdateTime.text = "آپدیت: " +(new DateTime(t.Ticks).Month-1).ToString() + " ماه پیش ";
				}else if(new DateTime(t.Ticks).Day>1)
				{
					txt_UpdateTime.text = "آپدیت: " +(new DateTime(t.Ticks).Day-1).ToString() + " روز پیش ";
				}else if(new DateTime(t.Ticks).Hour>0)
				{
					txt_UpdateTime.text ="آپدیت: " + new DateTime(t.Ticks).Hour.ToString() + " ساعت پیش ";
				}else if(new DateTime(t.Ticks).Minute>0)
				{
					txt_UpdateTime.text = "آپدیت: " +new DateTime(t.Ticks).Minute.ToString() + " دقیق پیش ";
				}else if(new DateTime(t.Ticks).Second>0)
				{
					txt_UpdateTime.text = "آپدیت: " +new DateTime(t.Ticks).Second.ToString() + " ثانیه پیش ";
				}
			}
		}catch(Exception e){
			Debug.Log("Horrible things happened!");
		}
	}

	/// <summary>
	/// Saves newest_event_time_TV_G under "last_Seen_TV_Grp" as a string, so the saved value covers
	/// only the records filled before this call.
	/// </summary>
	public void setLastSeenTv_Grp()
	{
		//update_last_seen_function
		PlayerPrefs.SetString("last_Seen_TV_Grp",newest_event_time_TV_G+"");
	}
	
}
