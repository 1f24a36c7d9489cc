/*
 * Fills in a screen when it starts. Start reads the played-game count from PlayerPrefs and sends a
 * GameAnalytics design event at certain counts. It then writes the current Persian calendar date
 * and time and picks two different random text indices, a for the user and b for the opponent.
 * Next it shows team name objects and one text per side, switching to the shared hamNam text set
 * when the opponent's team is the user's own. Last, it shows one user figure and one opponent
 * figure, chosen by mainPlayerUI and EnemyPeydaShod from total_script.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class runame_avalBazi : MonoBehaviour {
	//total_script
	private total_script Total_script;
	public Text number_ruzname;
	public Text tarikh;
	public Text saat;

	/// <summary>
	/// User-side pools, indexed by a. hamNam_karbar_text is used when both sides share a team, and
	/// the per-team pools otherwise. The per-team pools need at least as many entries as
	/// esteghlal_karbar_text, because the default a is drawn over that length.
	/// </summary>
	public GameObject[] hamNam_karbar_text;
	public GameObject[] esteghlal_karbar_text;
	public GameObject[] perspolis_karbar_text;
	public GameObject[] tractor_karbar_text;

	/// <summary>
	/// Opponent-side pools, indexed by b. b is drawn over the length of esteghlal_karbar_text, or
	/// of hamNam_karbar_text in the shared-team case, so each of these pools needs at least that
	/// many entries.
	/// </summary>
	public GameObject[] hamNam_harif_text;
	public GameObject[] esteghlal_harif_text;
	public GameObject[] perspolis_harif_text;
	public GameObject[] tractor_harif_text;


	/// <summary>
	/// Set only in the shared-team branches. It stops the own-team block from also showing a karbar
	/// text.
	/// </summary>
	private bool hamNam;
	/// <summary>
	/// a and b are the user and opponent text indices. Start always keeps them different, so the
	/// two sides never show the same slot number.
	/// </summary>
	private int a;
	private int b;

	//tims
	public GameObject esteghlal_name;
	/// <summary>
	/// Each team has three name objects: the plain name for the user's team, the harif name when it
	/// is only the opponent's, and the b name when both sides are that team.
	/// </summary>
	public GameObject esteghlal_harif_name;
	public GameObject esteghlal_b_name;

	public GameObject perspolis_name;
	public GameObject perspolis_harif_name;
	public GameObject perspolis_b_name;

	public GameObject tractor_name;
	public GameObject tractor_harif_name;
	public GameObject tractor_b_name;

	//players
	//karbar
	public GameObject puya_karbar;
	public GameObject voria_karbar;
	public GameObject diabate_karbar;
	public GameObject rezaii_karbar;

	public GameObject parastu_karbar;
	public GameObject parisa_karbar;
	
	public GameObject majidi_karbar;

	public GameObject parsa_karbar;
	public GameObject rezaiian_karbar;
	public GameObject torabi_karbar;
	public GameObject alipur_karbar;

	public GameObject parmida_karbar;
	public GameObject paniz_karbar;

	public GameObject karimi_karbar;

	public GameObject pejman_karbar;
	public GameObject hatami_karbar;
	public GameObject ebrahimi_karbar;
	public GameObject edinho_karbar;

	public GameObject ayda_karbar;
	public GameObject aysa_karbar;


	//harif
	public GameObject puya_harif;
	/// <summary>
	/// One opponent figure for each EnemyPeydaShod value from 1 to 20, in the same order as the
	/// _karbar set.
	/// </summary>
	public GameObject voria_harif;
	public GameObject diabate_harif;
	public GameObject rezaii_harif;

	public GameObject parastu_harif;
	public GameObject parisa_harif;
	
	public GameObject majidi_harif;

	public GameObject parsa_harif;
	public GameObject rezaiian_harif;
	public GameObject torabi_harif;
	public GameObject alipur_harif;

	public GameObject parmida_harif;
	public GameObject paniz_harif;

	public GameObject karimi_harif;

	public GameObject pejman_harif;
	public GameObject hatami_harif;
	public GameObject ebrahimi_harif;
	public GameObject edinho_harif;

	public GameObject ayda_harif;
	public GameObject aysa_harif;



	// Use this for initialization
	void Start () {

		// Requires an object tagged "Total" carrying total_script. Without it, GetComponent is
		// called on null and Start stops here.
		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
		
		number_ruzname.text=PlayerPrefs.GetString("sumOf_TedadeBazi");
		// Events fire only on an exact string match with 1, 3, 5, 10, 15, 20, 30, 60 or 80. A
		// stored "7" or "05" sends nothing.
		if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "1") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:1"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "3") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:3"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "5") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:5"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "10") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:10"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "15") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:15"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "20") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:20"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "30") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:30"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "60") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:60"); }
		else if (PlayerPrefs.GetString("sumOf_TedadeBazi") == "80") { GameAnalytics.NewDesignEvent("SUM_tedadbazi:80"); }
		 


		set_curr_tarikh();

		// Default indices for the different-team case. The loop redraws b until it differs from a,
		// so esteghlal_karbar_text needs at least two entries for the loop to end. For example,
		// with length 4 and a = 2, a first b of 2 is drawn again until b is 0, 1 or 3.
		a = UnityEngine.Random.Range(0, esteghlal_karbar_text.Length);
		b = UnityEngine.Random.Range(0, esteghlal_karbar_text.Length);
		while (b == a) { b = UnityEngine.Random.Range(0, esteghlal_karbar_text.Length); }

		//tims
		if (Total_script.team_enemy == 1 && PlayerPrefs.GetString("myTeam") == "0") { /// 1-1
			// team_enemy counts teams from 1 while myTeam stores them from "0". So team_enemy 1
			// with "0", 2 with "1" and 3 with "2" all mean both sides are the same team. The
			// indices are then redrawn over hamNam_karbar_text, replacing the defaults above.
			esteghlal_b_name.SetActive(true);

			a = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			while (b == a) { b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length); }

			// Keeps the own-team block below from showing a second user text.
			hamNam = true;

			hamNam_karbar_text[a].SetActive(true);
			hamNam_harif_text[b].SetActive(true);
		}
		else if (Total_script.team_enemy == 2 && PlayerPrefs.GetString("myTeam") == "1") {
			perspolis_b_name.SetActive(true);

			a = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			while (b == a) { b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length); }

			hamNam = true;

			hamNam_karbar_text[a].SetActive(true);
			hamNam_harif_text[b].SetActive(true);
		}
		else if (Total_script.team_enemy == 3 && PlayerPrefs.GetString("myTeam") == "2") {
			tractor_b_name.SetActive(true);

			a = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length);
			while (b == a) { b = UnityEngine.Random.Range(0, hamNam_karbar_text.Length); }

			hamNam = true;

			hamNam_karbar_text[a].SetActive(true);
			hamNam_harif_text[b].SetActive(true);
		}

		else if (Total_script.team_enemy == 1) {
			// Different-team case. Only the opponent's name and its text at b are shown here, and
			// the user's text is added in the myTeam block that follows.
			esteghlal_harif_name.SetActive(true);
			esteghlal_harif_text[b].SetActive(true);

		}
		else if (Total_script.team_enemy == 2) {
			perspolis_harif_name.SetActive(true);
			perspolis_harif_text[b].SetActive(true);
		}
		else if (Total_script.team_enemy == 3) {
			tractor_harif_name.SetActive(true);
			tractor_harif_text[b].SetActive(true);
		}

		// Runs in every case, so the user's team name shows even when both sides share a team. The
		// team's own text is added only when hamNam is false.
		if (PlayerPrefs.GetString("myTeam") == "0") {
			esteghlal_name.SetActive(true);

			if (!hamNam) {
				esteghlal_karbar_text[a].SetActive(true);
			}
		}
		else if (PlayerPrefs.GetString("myTeam") == "1") {
			perspolis_name.SetActive(true);

			if (!hamNam) {
				perspolis_karbar_text[a].SetActive(true);
			}
		}
		else if (PlayerPrefs.GetString("myTeam") == "2") {
			tractor_name.SetActive(true);

			if (!hamNam) {
				tractor_karbar_text[a].SetActive(true);
			}
		}



		//players
		if (Total_script.mainPlayerUI ==1) //puya
		{
			// One user figure for each mainPlayerUI value from 1 to 20, using the same numbering
			// as player_ruznameAkhar. Any other value shows no figure.
			puya_karbar.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 2) //vorya
		{
			voria_karbar.SetActive(true);
		}

		else if(Total_script.mainPlayerUI == 3) //diabate
		{
			diabate_karbar.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 4) //rezaii
		{
			rezaii_karbar.SetActive(true);
		}


		else if(Total_script.mainPlayerUI == 5) //parastoo
		{
			parastu_karbar.SetActive(true);
		}
		else if(Total_script.mainPlayerUI == 6) //parisa
		{
			parisa_karbar.SetActive(true);
		}


		else if(Total_script.mainPlayerUI == 7) //majidi
		{
			majidi_karbar.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 8) //parsa
		{
			parsa_karbar.SetActive(true);
		}
		
		else if (Total_script.mainPlayerUI == 9) //rezaiian
		{
			rezaiian_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 10) //torabi
		{
			torabi_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 11) //alipour
		{
			alipur_karbar.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 12) //parmida
		{
			parmida_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 13) //paniz
		{
			paniz_karbar.SetActive(true);
		}



		else if (Total_script.mainPlayerUI == 14) //karimi
		{
			karimi_karbar.SetActive(true);
		}



		else if (Total_script.mainPlayerUI == 15) //pejman
		{
			pejman_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 16) //hatami
		{
			hatami_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 17) //ebrahimi
		{
			ebrahimi_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 18) //edinho
		{
			edinho_karbar.SetActive(true);
		}


		else if (Total_script.mainPlayerUI == 19) //ayda
		{
			ayda_karbar.SetActive(true);
		}
		else if (Total_script.mainPlayerUI == 20) //aysa
		{
			aysa_karbar.SetActive(true);
		}



		//enemys
		if (Total_script.EnemyPeydaShod == 1) //puya
		{
			// The opponent figure is chosen the same way from EnemyPeydaShod, separately from the
			// user's choice. Both sides can show the same number, because they use separate
			// objects.
			puya_harif.SetActive(true);
		}
		else if(Total_script.EnemyPeydaShod == 2) //vorya
		{
			voria_harif.SetActive(true);
		}

		else if(Total_script.EnemyPeydaShod == 3) //diabate
		{
			diabate_harif.SetActive(true);
		}
		else if(Total_script.EnemyPeydaShod == 4) //rezaii
		{
			rezaii_harif.SetActive(true);
		}


		else if(Total_script.EnemyPeydaShod == 5) //parastoo
		{
			parastu_harif.SetActive(true);
		}
		else if(Total_script.EnemyPeydaShod == 6) //parisa
		{
			parisa_harif.SetActive(true);
		}


		else if(Total_script.EnemyPeydaShod == 7) //majidi
		{
			majidi_harif.SetActive(true);
		}

		else if (Total_script.EnemyPeydaShod == 8) //parsa
		{
			parsa_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 9) //rezaiian
		{
			rezaiian_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 10) //torabi
		{
			torabi_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 11) //alipour
		{
			alipur_harif.SetActive(true);
		}


		else if (Total_script.EnemyPeydaShod == 12) //parmida
		{
			parmida_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 13) //paniz
		{
			paniz_harif.SetActive(true);
		}



		else if (Total_script.EnemyPeydaShod == 14) //karimi
		{
			karimi_harif.SetActive(true);
		}



		else if (Total_script.EnemyPeydaShod == 15) //pejman
		{
			pejman_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 16) //hatami
		{
			hatami_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 17) //ebrahimi
		{
			ebrahimi_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 18) //edinho
		{
			edinho_harif.SetActive(true);
		}


		else if (Total_script.EnemyPeydaShod == 19) //ayda
		{
			ayda_harif.SetActive(true);
		}
		else if (Total_script.EnemyPeydaShod == 20) //aysa
		{
			aysa_harif.SetActive(true);
		}


	}

	/// <summary>
	/// Converts the current local time with PersianCalendar. Only the minutes are zero-padded, so
	/// hour 9 and minute 5 give "9:05", and a month or day below 10 shows as a single digit.
	/// </summary>
	public void set_curr_tarikh(){
		DateTime dt=DateTime.Now;
		PersianCalendar pc=new PersianCalendar();
		CultureInfo persianCulture = new CultureInfo("fa-Ir");
		tarikh.text=pc.GetYear(dt)+"/"+pc.GetMonth(dt)+"/"+pc.GetDayOfMonth(dt);
		saat.text=pc.GetHour(dt)+":"+pc.GetMinute(dt).ToString("00");
	}

}
