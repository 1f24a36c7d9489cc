/*
 * Runs level play in two scenes: the menu (build index 1) and the gameplay scene (build index 2).
 * Start seeds and reads PlayerPrefs counters, switches the UI between normal and cup states, and
 * then either plays the StarGHabl reward sequence or asks taraaz_Script for the next minimum goal.
 * Update polls flags on the shared Total_script instance to reload a round, finish the level, or
 * handle time running out. The outcome then leads through goalZade_payani or vaght_tamamShod to
 * the offer buttons raand_alan, raand_alan_free, bishtarFekrKon and cancel_pishnahad. Progress
 * lives in PlayerPrefs keys and Total_script fields, so the order in which these methods read and
 * write them matters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Backtory.Extentions;
using Backtory;
using Backtory.ApiDevelopment;


/// <summary>
/// Most public fields are wired in the Inspector and used without null checks. Objects that exist
/// only in the menu are reached behind buildIndex == 1 tests in some places.
/// </summary>
public class Main_marhaleHA : MonoBehaviour {

    /// <summary>
    /// These three labels are written in Start only when the active scene has build index 2. The
    /// tuning buttons at the end of the class write them after that.
    /// </summary>
    public Text tex_k_speedOnGround;
    public Text tex_k_HighSpeedOnGround;
    public Text tex_enamy_speed;
	 /// <summary>
	 /// Starts at 17 and changes by 1 through k_speedOnGround_afzayesh and k_speedOnGround_kahesh.
	 /// This class only shows the value and has no bounds.
	 /// </summary>
	 public float k_speedOnGround = 17;
      public float k_HighSpeedOnGround = 17;

    public total_script Total_script;	
	public taraaz taraaz_Script;	
	public mainDaste mainDaste_Script;
	/// <summary>
	/// A one-shot latch: vaght_tamamShod calls mainDaste_Script.tekrarAnjamShod only while this is
	/// true, then clears it. Nothing in this class sets it back.
	/// </summary>
	public bool ejazetekrarAnjamShodDaste=true;
	public timer_heart timer_heart_in_Main_marhaleHA;
	public Engage_mgr Engage_mgr_in_Main_marhaleHA;
	public inboxList inboxList_in_Main_marhaleHA;
	public btn_Handeler btn_Handeler_in_Main_marhaleHA;
	public OptionGen OptionGen_in_Main_marhaleHA;
	public GameObject faal_Online,panel_tozih_Online,Btn_backToSafheASli_offOnline;
	public GameObject[] off_For_PlayOnline;
	 public GameObject btnStart,btnStartNormal,btnStartCUP,etmame_marhale;
    public Button btnStart_ui,btnStart_ui_CUP;
	public GameObject panel_animBtnStartMarhale;
	public GameObject soundAfzayeshNumberMarhale;
   public GameObject tureStar_anim;
	public GameObject tureStar_anim_particle;
    public Text[] tex_numberMarhale,tex_numberGaamCUP;
    public GameObject[] NormalState;
    public GameObject[] CupState;
    public GameObject panel_interCup;
    public Text tex_tedadGoalZade;
    public GameObject[] pishnahad, baziMikonam_free,baziMikonam_nofree;
    /// <summary>
    /// Selects the offer tier that vaght_tamamShod shows: 0 gives pishnahad[0], 1 gives
    /// pishnahad[1], anything higher gives pishnahad[2]. raand_alan adds one to it and
    /// cancel_pishnahad resets it to 0.
    /// </summary>
    public int Number_pishnahadDadeSHode;
    public GameObject panel_bishtarFekrKon;
	public mamuriatHaa mamuriatHaa_Script;

    private int star_marhale;
   
   public GameObject  eftekharPlan_startBtn , efectAfzayesheftekhar , eftekharIcon_SafheAsli;
      public GameObject[] eftekharGroup_1 ,eftekharGroup_2, eftekharGroup_3;
 	  public Button btnStart_eftekharIcon;
	   public GameObject Saye_eftekharIcon;
    private bool loseEftekhar;
  
  public SandooghMarhale SandughMarhalehale_Script;
	public SandooghSetare SandughSetare_Script;
	public GameObject panel_SandughSetare,particle_Sandugh20Setare_1;
  public GameObject SandughBordZamandar,particleSandughBordZ,SandughBordZ_open,SandughBordZ_timeBox,SandughBordZ_etmamTime;
  public GameObject zarbeAzadRoad,copyAll_prefabs;
   public Text txt_faseleBall;
    public GameObject particleSafheAval;
  public GameObject StarAnimBais , saye,StarAnimBais_endMotion;
	/// <summary>
	/// Upward speed of StarAnimBais, in world units per second, used in StarGHabl's move loop.
	/// </summary>
	private float speed_starBase=0.32f;
	public GameObject[] star1,star2,star3;
	public GameObject soundStar1,soundStar2,soundStar3;
	/// <summary>
	/// Picked in StarGHabl with Random.Range(1,14), whose integer upper bound is exclusive, so the
	/// value is 1 to 13. star1, star2 and star3 therefore need at least 14 entries.
	/// change_scale_starsGH reads the same index.
	/// </summary>
	private int numberStarGH=1;
	public GameObject blackBackgroungStarUI;
    /// <summary>
    /// Shrink rate of StarAnimBais's x scale per second. From a scale of 1,
    /// change_scale_StarAnimBais takes about 0.1 s to pass zero.
    /// </summary>
    private float speed_scale_StarAnimBais = 10f;
	/// <summary>
	/// Per-second shrink applied to all three axes of the chosen stars in change_scale_starsGH.
	/// From a scale of 1 that lasts about 6.6 s.
	/// </summary>
	private float speed_scale_stars=0.15f;

	public GameObject kambudJoonStartBtn;
        public Text txt_tedad_coin_in_panel_bishtar_fekr , txt_tedad_heart_in_inbox_in_kambudJoonStartBtn;
		public Button btn_use_ghalb_inbox;
		public Text txt_tedad_heart_in_inbox_in_kambubJoon;
    	public Button btn_use_ghalb_inbox_in_kambubJoon;
	
   public GameObject MainDastan;
   public GameObject Panel_waite_gamePlay;
   public GameObject Panel_star_daryaftShode;
   public GameObject Panel_relodScene;
    public GameObject dontTouch;
    public GameObject timer_Obj , light_last10sanie,sound_sutePayann,warningLastTime,finishTimeBar;
	public Image barTimeMarhale;
    public GameObject[] off_goalPayani;
    public Text txt_time;

    public GameObject pause_plane;
    public ruzane_chalesh ruzane_chalesh_Script;
	public GameObject Panel_satheEftekhar_off;
    public GameObject Panel_tozih_Active_KafshHa;
	 /// <summary>
	 /// Makes the engagement event cal_Eg_stp_va_event fire once per instance. Both StarGHabl's
	 /// ending and generatMinGoal_anjamShod check it, so whichever runs first reports.
	 /// </summary>
	 private bool Engage_ejaze=true;


    // Use this for initialization
    void Start () 
	{

        // The waiting panel is turned on only by select_reload, so each scene starts with it
        // hidden.
        Panel_waite_gamePlay.SetActive(false);
		Scene scene2 = SceneManager.GetActiveScene();
		 // Menu scene. dontTouch blocks input until StarGHabl or generatMinGoal_anjamShod clears
		 // it.
		 if(scene2.buildIndex==1)
				 {
				    dontTouch.SetActive(true);
					// These flags are accessed on the type, so they are static and survive scene
					// loads. Clearing them in the menu means scene 2 starts a level only if
					// startGame sets HalateMarhaleii_overScene again afterwards.
					total_script.HalateMarhaleii_overScene=false;
					total_script.HalateOnline_overScene=false;
					total_script.Tamrini_overScene=false;
					total_script.TamrinUzi_overScene=false;
					GameAnalyticsSDK.GameAnalytics.NewDesignEvent("pishrafteMarahelBazi:mainPage");
				 }
		if(scene2.buildIndex==2)
		    {
				Total_script.halate_marhaleii=true;
			     GameAnalyticsSDK.GameAnalytics.NewDesignEvent("pishrafteMarahelBazi:startLevel_1");
		    }
		 
        // GetInt returns 0 for a missing key, so on a first run the level counter is seeded with 1
        // before it is copied into Total_script.level.
        if(PlayerPrefs.GetInt("akharinMarhale")==0)
        {
           PlayerPrefs.SetInt("akharinMarhale",1);
        }
         Total_script.level=PlayerPrefs.GetInt("akharinMarhale");  //inja

        //cup-setting-mode
         if(PlayerPrefs.GetInt("akharinMarhaleCUP")==0){
            PlayerPrefs.SetInt("akharinMarhaleCUP",1);
        }
       
        // Cup mode applies once the level reaches N_marhale_cup. If that key is missing, GetInt
        // gives 0 and every level takes this branch.
        if(Total_script.level>=PlayerPrefs.GetInt("N_marhale_cup"))
        {
            // ejazeShowInterCUP makes the cup intro panel a one-shot: it is shown in the menu and
            // the flag is cleared. The else branch sets the flag back to 1 while below the
            // threshold, so a later crossing shows the panel again.
            if(PlayerPrefs.GetInt("ejazeShowInterCUP")==1)
            {
                if(scene2.buildIndex==1)
                {
                    panel_interCup.SetActive(true);
                    PlayerPrefs.SetInt("ejazeShowInterCUP",0);
                }
            }
             for(int j=0;j<tex_numberGaamCUP.Length;j++)
                {
                   tex_numberGaamCUP[j].text=PlayerPrefs.GetInt("akharinMarhaleCUP").ToString();
                }
                for(int j=0;j<NormalState.Length;j++)
                {
                    NormalState[j].SetActive(false);
                }
                for(int j=0;j<CupState.Length;j++)
                {
                    CupState[j].SetActive(true);
                }
            if(scene2.buildIndex==1)
            {
                // The cup start button stays disabled until StarGHabl or generatMinGoal_anjamShod
                // makes it interactable again.
                btnStart_ui_CUP.interactable=false;     //inja
            }
        }
        else{
            PlayerPrefs.SetInt("ejazeShowInterCUP",1);
            // Below the cup threshold the cup counter is reset to 0, so the StarGHabl step that
            // crosses the threshold raises it to 1.
            PlayerPrefs.SetInt("akharinMarhaleCUP",0);

            for(int j=0;j<tex_numberMarhale.Length;j++)
            {
                tex_numberMarhale[j].text=Total_script.level.ToString();
            }
            if(scene2.buildIndex==1)
            {
                btnStart_ui.interactable=false;     //inja
            }
        }
       
		//-----------5 ghalb hedye-----------
         if(PlayerPrefs.GetInt("5ghalbAvalDadeSHod")==0)
        {
           PlayerPrefs.SetInt("5ghalbAvalDadeSHod",1);
            PlayerPrefs.SetInt("heartPlayerMarhaleii",timer_heart_in_Main_marhaleHA.num_heart_total);
        }
          Total_script.omrePlayerMarhaleii=PlayerPrefs.GetInt("heartPlayerMarhaleii");
          
       //----------------
       if(scene2.buildIndex==1 && PlayerPrefs.GetInt("starMarhaleGHabl")>=1)
        {
            
            // The coroutine runs up to its first yield, and starMarhaleGHabl is cleared only near
            // its end. The additions below therefore still read the earned star count.
            StartCoroutine("StarGHabl");
      // Tournament stars are added unless this key holds the string "false".
      if(PlayerPrefs.GetString("timer_on_turnoment_star")!="false")
                {
                    PlayerPrefs.SetInt("star_turnoment_user",PlayerPrefs.GetInt("star_turnoment_user") + PlayerPrefs.GetInt("starMarhaleGHabl"));
                }
            // metrix1 accumulates earned stars whether or not the tournament is running.
            PlayerPrefs.SetInt("metrix1", PlayerPrefs.GetInt("metrix1") + PlayerPrefs.GetInt("starMarhaleGHabl"));
            PlayerPrefs.SetString("niaz_be_updateUser","yes");
            
        }
       //------------------
        else{
            PlayerPrefs.SetString("niaz_be_updateUser","yes");
            // When there is no star sequence, the minimum goal for the current level is generated
            // straight away. In the menu, generatMinGoal_anjamShod is the matching unlock of the
            // UI.
            taraaz_Script.generat_minGoal();
            
            //Eftekhar-Plan
            StartCoroutine("eftekarEfects");
       }
       //sanduq-bord
        if(scene2.buildIndex==1)
        {
            // The box has three looks: open, closed with time remaining (timeBox), and closed
            // after its time ended (etmamTime). The SandughBordZamandar_open key is the persisted
            // open state.
            if(Total_script.sandughBordZ_active)
            {
                SandughBordZamandar.SetActive(true);    //inja
                if(PlayerPrefs.GetInt("SandughBordZamandar_open")==0)
                {
                    SandughBordZ_open.SetActive(false);
                    if(Total_script.sandughBordZ_etmamTime)
                    {
                        SandughBordZ_etmamTime.SetActive(true);
                        SandughBordZ_timeBox.SetActive(false);
                    }
                    else{
                        SandughBordZ_etmamTime.SetActive(false);
                        SandughBordZ_timeBox.SetActive(true);
                    }
                }
                else{
                    SandughBordZ_open.SetActive(true);
                    SandughBordZ_timeBox.SetActive(false);
                }
            }
            else{
                SandughBordZamandar.SetActive(false);  //inja
            }
        }
		//------------------
		
       // LOADING
		 if(scene2.buildIndex==2)
		 {
			 // Scene 2 starts play only when the static flag set by startGame is still true, that
			 // is, when the level was entered from the menu's start button.
			 if(total_script.HalateMarhaleii_overScene)
			 {
				 startGame();
				 mamuriatHaa_Script.OkMamuriat();
			 }
		 }
         // startDaste runs in both scenes, after the level and heart values above have been
         // loaded.
         mainDaste_Script.startDaste();
         //tanzimat hamlei
        if(scene2.buildIndex==2)
        {
            // The tuning labels exist only in scene 2, so each write is guarded by the build
            // index.
            tex_k_speedOnGround.text=k_speedOnGround.ToString();
        }
        if(scene2.buildIndex==2)
        {
            tex_k_HighSpeedOnGround.text=k_HighSpeedOnGround.ToString();
        }
        if(scene2.buildIndex==2)
        {
            tex_enamy_speed.text=Total_script.enamy_speed.ToString();
        }
	}


   
	void Update () 
	{
		// Destroys one object tagged "maane" per frame while this flag is set, so several enemies
		// take several frames to clear. Nothing in this class clears the flag.
		if(Total_script.nabudKardaneEnemyHA)
		{
			GameObject objj;
			objj = GameObject.FindGameObjectWithTag("maane");
			Destroy(objj);
		}
        //--------------------------
        if(Total_script.khordanZaminMarhaleii || Total_script.goalNashodanMarhaleii)
        {
            if(Total_script.khordan_zamin || Total_script.khordanZaminMarhaleii)
            {
                // A goalkeeper option was selected for this attempt. It is recorded as consumed in
                // both the temporary option table and slot 48 of options_value_masraf, then sent
                // to the server. Clearing ghoflGoaler_esm makes it count once.
                if(Total_script.ghoflGoaler_esm)    //select
                {
                     OptionGen.itemOfOption_temp["darvazeban_hang"] = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang") + 1;
                                OptionGen_in_Main_marhaleHA.options_value_masraf[48]++;
                            OptionGen_in_Main_marhaleHA.update_options_on_server();
                    Total_script.ghoflGoaler_esm=false;
                    
                     print("ghoflGoaler_esm *********");
                }
                
            }
            // All attempt flags are cleared before branching, so one event leads to one reload or
            // one time-up, not a repeat every frame.
            Total_script.khordan_zamin= false;
            Total_script.this_khordan_zamin= false;
            Total_script.this_goal_nashodan= false;
            Total_script.this_goal_nashodan2= false;
            Total_script.khordanZaminMarhaleii=false;
            Total_script.goalNashodanMarhaleii=false;


                // With time left the round restarts. At zero the level is lost through
                // vaght_tamamShod.
                if(Total_script.timeMarhale>0){       //inja
                    Reload_game();
                }
                else{
                    vaght_tamamShod();   
                }
        }

        // A round finished normally. The level is won when the goals scored reach the minimum; for
        // example, 3 goals against a minimum of 3 calls goalZade_payani.
        if(Total_script.endRandMarhale)
        {
            Total_script.endRandMarhale=false;
             if(Total_script.tedadGoalZade>=Total_script.minGoal_marhale)
                {
                    goalZade_payani();
                }
                else{
                    if(Total_script.timeMarhale>0)  //inja
                    {
                        // Reload_game starts select_reload, which waits one second before it reads
                        // raand_marhale. The increment on the next line is therefore the round
                        // index it sees.
                        Reload_game();  //inja
                Total_script.raand_marhale=Total_script.raand_marhale + 1;     //inja
                // The rf1Start and rf2Start keys are zeroed at the start of each new round.
                PlayerPrefs.SetInt("rf1Start",0);          //inja
                PlayerPrefs.SetInt("rf2Start",0);

                    }
                    else{
                        vaght_tamamShod(); 
                    }
                }
        }
       
	}
    
      /// <summary>
      /// Starts the countdown. raand_alan and raand_alan_free call this again after setting
      /// timeMarhale to 20.
      /// </summary>
      public void time_level()
      {
           
          StartCoroutine("timeLevel");
      }
    
	  /// <summary>
	  /// WaitForSeconds uses scaled time, so at the 0.0001 time scale set by active_pause_plane the
	  /// countdown all but stops. This coroutine does not call vaght_tamamShod itself.
	  /// </summary>
	  IEnumerator timeLevel() 
	  {
           
         
          txt_time.text= Total_script.timeMarhale.ToString();
           while(Total_script.timeMarhale > 0)
          {
              yield return new WaitForSeconds(1);
               // While stop_timeMarhale is set, a tick only skips the decrement; the loop keeps
               // polling once per second.
               if(!Total_script.stop_timeMarhale )
               {
                   Total_script.timeMarhale--;
                   // The bar shows the fraction of time left against the level's full time. For
                   // example, 45 seconds left of 60 gives a fill of 0.75.
                   barTimeMarhale.fillAmount=(float)Total_script.timeMarhale / (float)PlayerPrefs.GetInt("time_AkharinMarhale");
                   txt_time.text= Total_script.timeMarhale.ToString();
               }
               
              // At 10 seconds the timer starts pulsing and a warning and light appear. On the tick
              // that reaches 9, the pulse and light are switched off, leaving the warning on until
              // the loop ends.
              if(Total_script.timeMarhale==10)
              {
                  timer_Obj.GetComponent<motion_zaraban_ba_stop>().ejzeScale=true;
                  light_last10sanie.SetActive(true);
                  warningLastTime.SetActive(true);
              }
              if(Total_script.timeMarhale==9)
              {
                  timer_Obj.GetComponent<motion_zaraban_ba_stop>().ejzeScale=false;
                  light_last10sanie.SetActive(false);
              }
              
          }
          // Reached when timeMarhale is 0. The warning is hidden and the finished-time bar is
          // shown.
          warningLastTime.SetActive(false);
          
          finishTimeBar.SetActive(true);

          
           
          
	  }

       /// <summary>
       /// Level won. It checks daily tasks and challenges, shows the end panel, and stores stars
       /// and counters.
       /// </summary>
       public void goalZade_payani()
      {
           mainDaste_Script.check_daste_endMarhale();
        ruzane_chalesh_Script.chek_AddChalesh();
        etmame_marhale.SetActive(true);
       
        PlayerPrefs.SetString("niaz_be_updateUser","yes");

        mamuriatHaa_Script.showStar();
        // These keys are zeroed so the next level regenerates its minimum goal, missions and time.
        PlayerPrefs.SetInt("akharinMarhaleMinGoal",0);
        PlayerPrefs.SetInt("set_mamuriatHA",0);
        PlayerPrefs.SetInt("time_AkharinMarhale",0);
        
        // Past level 25, each clean win raises the numberEftekhar streak up to 3 and flags
        // afzayeshNumberEftekhar for eftekarEfects to animate. A recorded loss resets the streak
        // and the loss flag instead.
        if(Total_script.level>25)
        {
             if(PlayerPrefs.GetInt("loseEftekhar")==0)
            { 
                if(PlayerPrefs.GetInt("numberEftekhar")<3)
                {
                PlayerPrefs.SetInt("afzayeshNumberEftekhar",1);
                PlayerPrefs.SetInt("numberEftekhar",PlayerPrefs.GetInt("numberEftekhar")+1);
                }
                
            }
            else{
                PlayerPrefs.SetInt("afzayeshNumberEftekhar",0);
                PlayerPrefs.SetInt("numberEftekhar",0);
                PlayerPrefs.SetInt("loseEftekhar",0);
                
            }
        }
        
        //analytics
        if(Total_script.level %10==0 || Total_script.level <= 20)
        {
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("pishrafteMarahelBazi:end_" + Total_script.level);
        }

        // Per-level challenge counts from Total_script are added to lifetime profile totals.
        PlayerPrefs.SetInt("dribleTotal_profile",Total_script.drible_chalesh + PlayerPrefs.GetInt("dribleTotal_profile")); //check_chalesh
        PlayerPrefs.SetInt("shekarAlmasTotal_profile",Total_script.almas_chalesh + PlayerPrefs.GetInt("shekarAlmasTotal_profile")); //check_chalesh
        PlayerPrefs.SetInt("shekarStarDarZaminTotal_profile",Total_script.starINgameplay_chalesh + PlayerPrefs.GetInt("shekarStarDarZaminTotal_profile"));
        PlayerPrefs.SetInt("StarDaryaftShodeTotal_profile",Total_script.tedadStarDaryafSHode + PlayerPrefs.GetInt("StarDaryaftShodeTotal_profile"));
        PlayerPrefs.SetInt("tedadGoalZadeMarhaleii_profile",Total_script.minGoal_marhale + PlayerPrefs.GetInt("tedadGoalZadeMarhaleii_profile"));
        // Integer win percentage from levels reached and losses. For example, akharinMarhale 30
        // and bakhtMarhaleii_profile 10 give 3000 / 40 = 75.
        PlayerPrefs.SetInt("winPercentMarhaleii_profile",PlayerPrefs.GetInt("akharinMarhale") * 100 / (PlayerPrefs.GetInt("akharinMarhale")+PlayerPrefs.GetInt("bakhtMarhaleii_profile")) );
        PlayerPrefs.SetInt("nerkhShootBeGoalMarhaleii_profile",PlayerPrefs.GetInt("shootZadeMarhaleii_profile") / PlayerPrefs.GetInt("tedadGoalZadeMarhaleii_profile"));
        
      }   

       /// <summary>
       /// Time ran out. It records the loss, takes a heart, and shows the retry offers.
       /// </summary>
       public void vaght_tamamShod()
       {
           sound_sutePayann.SetActive(true);
            finishTimeBar.SetActive(false);

            // tekrarAnjamShod runs only on the first time-up of this instance, because of the
            // ejazetekrarAnjamShodDaste latch.
            if(ejazetekrarAnjamShodDaste)
            {
                ejazetekrarAnjamShodDaste=false;
                mainDaste_Script.tekrarAnjamShod();
            }
            PlayerPrefs.SetString("niaz_be_updateUser","yes");
            // The loss flag makes the next eftekarEfects or goalZade_payani reset the streak.
            PlayerPrefs.SetInt("loseEftekhar",1);  //inja
            
             // A heart is taken only when some remain and the infinite-heart flag
             // HeartInfinityTimer_on3 is not 1, so the count never goes below zero here.
             if(PlayerPrefs.GetInt("heartPlayerMarhaleii") > 0 )
             {
				 if(PlayerPrefs.GetInt("HeartInfinityTimer_on3")!=1)
				 {
                    PlayerPrefs.SetInt("heartPlayerMarhaleii",PlayerPrefs.GetInt("heartPlayerMarhaleii")-1);
				 }
             }
             print("heartPlayerMarhaleii="+PlayerPrefs.GetInt("heartPlayerMarhaleii"));
           Total_script.omrePlayerMarhaleii=PlayerPrefs.GetInt("heartPlayerMarhaleii");

            // For akharinMarhale 3 or lower, the free retry buttons are shown; above that, the
            // paid ones. Both arrays need at least three entries.
            if(PlayerPrefs.GetInt("akharinMarhale")<=3)
            {
                baziMikonam_free[0].SetActive(true);
                baziMikonam_free[1].SetActive(true);
               baziMikonam_free[2].SetActive(true);

                 baziMikonam_nofree[0].SetActive(false);
                baziMikonam_nofree[1].SetActive(false);
               baziMikonam_nofree[2].SetActive(false);
            }
            else{
                baziMikonam_free[0].SetActive(false);
                baziMikonam_free[1].SetActive(false);
               baziMikonam_free[2].SetActive(false);

                 baziMikonam_nofree[0].SetActive(true);
                baziMikonam_nofree[1].SetActive(true);
               baziMikonam_nofree[2].SetActive(true);
            }

            // Offer tier shown now. Its price is set in bishtarFekrKon as 100, 200 or 300 for
            // tiers 0, 1 and 2.
            if(Number_pishnahadDadeSHode==0)
            {
            pishnahad[0].SetActive(true);
            }
            else if(Number_pishnahadDadeSHode==1){
                pishnahad[1].SetActive(true);
            }
            else{
                pishnahad[2].SetActive(true);
            }
       }
       
       /// <summary>
       /// Leaves the finished level for the level screen. The flag makes Update keep removing
       /// "maane" objects, and the current copy_All instance is destroyed.
       /// </summary>
       public void safhe_marahel()
       {
          etmame_marhale.SetActive(false);
          Total_script.nabudKardaneEnemyHA=true;
         GameObject objj;
		objj=GameObject.FindGameObjectWithTag("copy_All");
		Destroy(objj);
       Total_script.tedadGoalZade=0;
       

       }

       /// <summary>
       /// Replays the level from its current round and clears the goal count.
       /// </summary>
       public void marhale_alan()
       {
           Reload_game();
         etmame_marhale.SetActive(false);
          Total_script.tedadGoalZade=0;
       }
	   
       /// <summary>
       /// faal_Online mirrors Total_script.halate_Online.
       /// </summary>
       public void on_efectOnline()
	   {
      
		if(Total_script.halate_Online){
			faal_Online.SetActive(true);
		}
		else{
		  faal_Online.SetActive(false);
		}
	   }
	   
      /// <summary>
      /// When online mode is on, the listed objects are hidden and the back button is shown.
      /// Otherwise only the explanation panel opens.
      /// </summary>
      public void playOnline()
	   {
            if(Total_script.halate_Online)
			   {
					for(int i=0; i<off_For_PlayOnline.Length; i++)
					{
						off_For_PlayOnline[i].SetActive(false);
					}
			   Btn_backToSafheASli_offOnline.SetActive(true);
			   }
				else{
						panel_tozih_Online.SetActive(true);	
				}
				
	   }
	   
	   /// <summary>
	   /// Reverses playOnline by showing every listed object again.
	   /// </summary>
	   public void OFF_playOnline()
	   {
		      	for(int i=0; i<off_For_PlayOnline.Length; i++)
					{
						off_For_PlayOnline[i].SetActive(true);
					}
			   Btn_backToSafheASli_offOnline.SetActive(false);
	   }
       
       /// <summary>
       /// Paid continue. It gives one heart back, grants 20 more seconds and restarts the
       /// countdown. Raising Number_pishnahadDadeSHode makes the next time-up show the next, dearer
       /// offer.
       /// </summary>
       public void raand_alan()
       {
           Reload_game();
           Number_pishnahadDadeSHode=Number_pishnahadDadeSHode+1;
           PlayerPrefs.SetInt("loseEftekhar",0);
           PlayerPrefs.SetInt("heartPlayerMarhaleii",PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);  //inja
            print("heartPlayerMarhaleii="+PlayerPrefs.GetInt("heartPlayerMarhaleii"));
           Total_script.omrePlayerMarhaleii=PlayerPrefs.GetInt("heartPlayerMarhaleii");
           for(int i=0;i<pishnahad.Length;i++)
           {
               pishnahad[i].SetActive(false);
           }
           panel_bishtarFekrKon.SetActive(false);
                sound_sutePayann.SetActive(false);
             // The bar is set to 20 over the level's full time. For example, 20 / 60 gives about
             // 0.33 until the first tick.
             Total_script.timeMarhale=20;
             barTimeMarhale.fillAmount=(float)20 / (float)PlayerPrefs.GetInt("time_AkharinMarhale");
            time_level();   


       }
	   
	    /// <summary>
	    /// Free continue. It matches raand_alan but leaves the offer tier unchanged and does not
	    /// set the bar; the first countdown tick updates it.
	    /// </summary>
	    public void raand_alan_free()
       {
           Reload_game();
          
           PlayerPrefs.SetInt("loseEftekhar",0);
           PlayerPrefs.SetInt("heartPlayerMarhaleii",PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);  //inja
          
           Total_script.omrePlayerMarhaleii=PlayerPrefs.GetInt("heartPlayerMarhaleii");
           for(int i=0;i<pishnahad.Length;i++)
           {
               pishnahad[i].SetActive(false);
           }
           panel_bishtarFekrKon.SetActive(false);
                sound_sutePayann.SetActive(false);
             Total_script.timeMarhale=20;
            time_level();   


       }

       
       /// <summary>
       /// Reads the price from whichever offer is active, 100, 200 or 300, then hides all offers.
       /// The confirm panel with that price opens only while the numberEftekhar streak is above 0;
       /// otherwise the offer is given up at once.
       /// </summary>
       public void bishtarFekrKon(){
           int s = 100;

            if (pishnahad[0].activeInHierarchy)
			{
				s = 100;
			}
			else if(pishnahad[1].activeInHierarchy)
			{
				s = 200;
			}
			else if(pishnahad[2].activeInHierarchy)
			{
				s = 300;
			}
           for(int i=0;i<pishnahad.Length;i++)
           {
               pishnahad[i].SetActive(false);
           }
               if(PlayerPrefs.GetInt("numberEftekhar")>0)
                {
                
                    txt_tedad_coin_in_panel_bishtar_fekr.text = s.ToString();
                  
                    panel_bishtarFekrKon.SetActive(true);
                
                }
                else{
                    cancel_pishnahad();
                }
           
       }
       /// <summary>
       /// The player declines to continue. It clears the streak, the offer tier and the per-level
       /// challenge counters, and records a loss.
       /// </summary>
       public void cancel_pishnahad(){
               PlayerPrefs.SetInt("numberEftekhar",0);
                Number_pishnahadDadeSHode=0;
                PlayerPrefs.SetInt("loseEftekhar",1);    //inja

                Total_script.almas_chalesh =0;
                Total_script.drible_chalesh =0;
                Total_script.starINgameplay_chalesh=0;

			// When the active daily challenge is type 4, its progress counters are cleared as
			// well.
			if(PlayerPrefs.GetInt("chaleshRuzane_active")== 4){
				PlayerPrefs.SetInt("ch_tedadBeforLevel",0);
				PlayerPrefs.SetInt("ch_gerefteShodeTotal",0);
			}
			

		// The heart refill timer starts only while hearts remain.
		if(PlayerPrefs.GetInt("heartPlayerMarhaleii")>0)
        {
            timer_heart_in_Main_marhaleHA.timer_Start();    //inja
           
        }

                panel_bishtarFekrKon.SetActive(false);

                 // The repeat-level panel is shown at most once, because mamuriatHaa_Script's flag
                 // is cleared right after.
                 if(mamuriatHaa_Script.ejaze_tekrarMarhale)   //inja
                {
                    mamuriatHaa_Script.tekrarMarhale.SetActive(true);
                    mamuriatHaa_Script.ejaze_tekrarMarhale=false;
                }
                // The round counter goes back to 1 for the next attempt at the level.
                Total_script.raand_marhale=1;
                for(int i=0;i<pishnahad.Length;i++){
                pishnahad[i].SetActive(false);
           }
            sound_sutePayann.SetActive(false);
       }

        #region start-game
        /// <summary>
        /// Starts a level only when a heart is available. It sets the mode flags, including the
        /// static one that scene 2's Start checks to call startGame again after loading.
        /// </summary>
        public void startGame()
       {
             if(PlayerPrefs.GetInt("heartPlayerMarhaleii")>0)
             {
                Total_script.hTamrini=false;
				Total_script.halate_Online=false;
				Total_script.halate_marhaleii=true;
				total_script.HalateMarhaleii_overScene = true;
				Total_script.entekhabMainPlayer = Total_script.mainPlayerUI;
				mamuriatHaa_Script.listMamuruat.SetActive(true);
				  Scene scene2 = SceneManager.GetActiveScene();
				  if( scene2.buildIndex ==1)
				  {
               		 btnStart.SetActive(false);
				  }
             }
             else{
                
				// With no hearts, the low-heart panel shows the count of inbox hearts. When that
				// count is 0, the use button is disabled and given the gray sprite.
				txt_tedad_heart_in_inbox_in_kambudJoonStartBtn.text=PlayerPrefs.GetInt("tedad_heart_in_inbox1").ToString();   //inja
                      
                   if(PlayerPrefs.GetInt("tedad_heart_in_inbox1")>=1)
                   {
                        print("btn sprite is bule");
                   }
                   else{
                      btn_use_ghalb_inbox.interactable=false;
                        btn_use_ghalb_inbox.GetComponent<Image>().sprite = btn_Handeler_in_Main_marhaleHA.img_btn_gray;
                   }

                   Scene scene2 = SceneManager.GetActiveScene();
				  if( scene2.buildIndex ==1)
				  {
                        kambudJoonStartBtn.SetActive(true);
				  }
             }
       }

        /// <summary>
        /// Retries after the low-heart panel. It refreshes the heart value and calls startGame,
        /// which opens the panel again if hearts are still 0.
        /// </summary>
        public void rafe_Kambudjoon_btnStart()
           {
                kambudJoonStartBtn.SetActive(false);
                print("heartPlayerMarhaleii="+PlayerPrefs.GetInt("heartPlayerMarhaleii"));
                Total_script.omrePlayerMarhaleii=PlayerPrefs.GetInt("heartPlayerMarhaleii");
               startGame();
           }

       /// <summary>
       /// Leaves level mode in the menu, hides the mission list and shows the start button.
       /// </summary>
       public void backSafheAsli()
       {
		    Total_script.halate_marhaleii=false;
			Total_script.entekhabMainPlayer = Total_script.mainPlayerUI;
			mamuriatHaa_Script.listMamuruat.SetActive(false);
       btnStart.SetActive(true);
       }
       #endregion

	   

	   #region star-ma-can-negirim

       /// <summary>
       /// Menu reward sequence for stars from the previous level. It animates them, advances the
       /// level or cup counter, fills the star box, and then unlocks the menu.
       /// </summary>
       IEnumerator StarGHabl()
       {
           // The star animation plays only while SandughSetare_Number is below 30. The level
           // advance below runs either way.
           if(PlayerPrefs.GetInt("SandughSetare_Number")<30)
            {
               
                //star-ghabl
                particleSafheAval.SetActive(true);
                StarAnimBais.SetActive(true);
                blackBackgroungStarUI.SetActive(true);
                if(PlayerPrefs.GetInt("akharinMarhale")<PlayerPrefs.GetInt("N_marhale_cup"))
                {
                        btnStartNormal.GetComponent<motion_zaraban_ba_stop>().enabled=true;
                }
                else{
                        btnStartCUP.GetComponent<motion_zaraban_ba_stop>().enabled=true;
                }
                yield return new WaitForSeconds(0.3f);        
                numberStarGH=Random.Range(1,14);
                // One star shows star2 alone. Two show star1, then star2 after 0.7 s. Three or
                // more show all three, 0.7 s apart.
                if(PlayerPrefs.GetInt("starMarhaleGHabl")==1)
                {
                    star2[numberStarGH].SetActive(true);
                    soundStar2.SetActive(true);

                }
                else if(PlayerPrefs.GetInt("starMarhaleGHabl")==2)
                {
                    star1[numberStarGH].SetActive(true);
                    soundStar1.SetActive(true);
                    yield return new WaitForSeconds(0.7f);       
                    star2[numberStarGH].SetActive(true); 
                    soundStar2.SetActive(true);

                }
                else if(PlayerPrefs.GetInt("starMarhaleGHabl")>=3)
                {
                    star1[numberStarGH].SetActive(true);
                    soundStar1.SetActive(true);
                    yield return new WaitForSeconds(0.7f);       
                    star2[numberStarGH].SetActive(true);
                    soundStar2.SetActive(true); 
                    yield return new WaitForSeconds(0.7f);               
                    star3[numberStarGH].SetActive(true); 
                    soundStar3.SetActive(true);

                }
           
            }
            if(PlayerPrefs.GetInt("akharinMarhale")<PlayerPrefs.GetInt("N_marhale_cup"))
            {
                    btnStartNormal.GetComponent<motion_zaraban_ba_stop>().ejzeScale=false;
            }
            else{
                    btnStartCUP.GetComponent<motion_zaraban_ba_stop>().ejzeScale=false;
            }
            yield return new WaitForSeconds(2);        
            StartCoroutine("change_scale_StarAnimBais");
             StartCoroutine("change_scale_starsGH");
            
            // Subtracting a negative y raises the object by speed_starBase times deltaTime each
            // frame, until it reaches the end marker's height.
            while(StarAnimBais.transform.position.y<StarAnimBais_endMotion.transform.position.y)
            {
                StarAnimBais.transform.position -= new Vector3(0,-speed_starBase,0) * Time.deltaTime;
                 yield return null;
            }
            //--------
            StarAnimBais.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            
            //anim-number-marhale_star_number
               panel_animBtnStartMarhale.GetComponent<Animator>().SetTrigger("afzayeshMarhale1");
             yield return new WaitForSeconds(0.35f);
             soundAfzayeshNumberMarhale.SetActive(true);
             //-----
             if(PlayerPrefs.GetString("timer_on_turnoment_star")!="false")
                {
                    tureStar_anim.GetComponent<Animator>().SetTrigger("afzayesh_star");
                    tureStar_anim_particle.SetActive(true);
                }
            //-------
            panel_SandughSetare.GetComponent<motion_zaraban_ba_stop>().enabled=true;
            particle_Sandugh20Setare_1.SetActive(true);
            //-----
            
            //----------

            yield return new WaitForSeconds(0.2f);
              panel_SandughSetare.GetComponent<motion_zaraban_ba_stop>().ejzeScale=false;
              
            //update
          
          if(PlayerPrefs.GetInt("akharinMarhale")+1 >= PlayerPrefs.GetInt("N_marhale_cup") && OptionGen_in_Main_marhaleHA.this_vn < OptionGen_in_Main_marhaleHA.vn_kamtarin)
           {
               OptionGen_in_Main_marhaleHA.Panel_update_game.SetActive(true);
               PlayerPrefs.SetString("niaz_be_updateUser","yes");
           }
           else if (PlayerPrefs.GetInt("akharinMarhale")+1 >= PlayerPrefs.GetInt("N_marhale_cup"))
            {
               
                // While at or past the threshold, akharinMarhale rises only until it equals
                // N_marhale_cup, and the cup counter rises each time. For example, with N = 50:
                // level 49 becomes 50 with cup 1; later levels stay at 50 as the cup counter
                // grows.
                if(PlayerPrefs.GetInt("akharinMarhale")< PlayerPrefs.GetInt("N_marhale_cup")){//inja
                    PlayerPrefs.SetInt("akharinMarhale",PlayerPrefs.GetInt("akharinMarhale")+1);
                  }
                Total_script.level=PlayerPrefs.GetInt("akharinMarhale");
                PlayerPrefs.SetInt("akharinMarhaleCUP",PlayerPrefs.GetInt("akharinMarhaleCUP")+1);
               PlayerPrefs.SetString("cupNmber",PlayerPrefs.GetInt("akharinMarhaleCUP").ToString());
			   // The cup number is written to PlayerPrefs, to the temporary option table and to
			   // OptionGen's field, so each copy agrees.
			   OptionGen.itemOfOption_temp["cupNmber"] = PlayerPrefs.GetInt("akharinMarhaleCUP"); //be jadval online ezafe shod
				 OptionGen_in_Main_marhaleHA.cupNmber = PlayerPrefs.GetInt("akharinMarhaleCUP");
                PlayerPrefs.SetString("niaz_be_updateUser","yes");

                if(PlayerPrefs.GetInt("ejazeShowInterCUP")==1)
                {
                    panel_interCup.SetActive(true);
                    PlayerPrefs.SetInt("ejazeShowInterCUP",0);
                    
                }
                for(int j=0;j<tex_numberGaamCUP.Length;j++)
                {
                   tex_numberGaamCUP[j].text=PlayerPrefs.GetInt("akharinMarhaleCUP").ToString();
                }
                for(int j=0;j<NormalState.Length;j++)
                {
                    NormalState[j].SetActive(false);
                }
                for(int j=0;j<CupState.Length;j++)
                {
                    CupState[j].SetActive(true);
                }
                
                
               btnStart_ui_CUP.interactable=false;
                
		    }
            else{
                
                Total_script.level=PlayerPrefs.GetInt("akharinMarhale")+1; 
                PlayerPrefs.SetInt("akharinMarhale",Total_script.level);
                PlayerPrefs.SetString("niaz_be_updateUser","yes");
				MainDastan.GetComponent<main_dastan>().chek_fasl_dastan();
               
            }
               
			   
	
                  
               for(int i=0;i<tex_numberMarhale.Length;i++)
                {
                   tex_numberMarhale[i].text=Total_script.level.ToString();
                }
           //----star khezine------
            if(PlayerPrefs.GetInt("SandughSetare_Number")<30)
            {
             PlayerPrefs.SetInt("SandughSetare_Number",PlayerPrefs.GetInt("SandughSetare_Number") + PlayerPrefs.GetInt("starMarhaleGHabl"));
            }
            // Start is called directly on both box scripts so they redraw from the new counts.
            SandughSetare_Script.Start();
            SandughMarhalehale_Script.Start();
			
             StarAnimBais.SetActive(false);
            blackBackgroungStarUI.SetActive(false);
            particleSafheAval.SetActive(false);
            //for start points
              PlayerPrefs.SetInt("starMarhaleGHabl",0);
			  taraaz_Script.generat_minGoal();
       
             yield return new WaitForSeconds(0.1f);
            // When a daily challenge is active with progress before this level, its icon animation
            // plays and the unlock waits 1.7 s for it.
            if(PlayerPrefs.GetInt("chaleshRuzane_active") > 0 && PlayerPrefs.GetInt("ch_tedadBeforLevel") > 0)
             {
					ruzane_chalesh_Script.StartCoroutine("animIcon_chleshRuzane");
					yield return new WaitForSeconds(1.7f);
             }
            
			  
               btnStart_ui.interactable=true;
              btnStart_ui_CUP.interactable=true;
              
              dontTouch.SetActive(false);
              if(Engage_ejaze)
              {
                   Engage_mgr_in_Main_marhaleHA.cal_Eg_stp_va_event(PlayerPrefs.GetInt("akharinMarhale"),"mainScreen_stp");
                Engage_ejaze=false;
              }
			
              //on_off ejzaEftekharaat
               StartCoroutine("eftekarEfects");
			   
			 //efecte_onLine
			    on_efectOnline();
                
                //sandugh-bordZamandar
                if(Total_script.sandughBordZ_active)
                {
                    StartCoroutine("sandughBord_zamandar");
                }

                //two-seconds-hide-in-back-on-bordZamandar
                yield return new WaitForSeconds(2);      
               
               panel_SandughSetare.GetComponent<motion_zaraban_ba_stop>().enabled=false;
               particle_Sandugh20Setare_1.SetActive(false);
                    if(PlayerPrefs.GetInt("akharinMarhale")<PlayerPrefs.GetInt("N_marhale_cup"))
                    {
                            btnStartNormal.GetComponent<motion_zaraban_ba_stop>().enabled=false;
                    }
                    else{
                            btnStartCUP.GetComponent<motion_zaraban_ba_stop>().enabled=false;
                    }
                    soundAfzayeshNumberMarhale.SetActive(false);
       }
	   /// <summary>
	   /// Unlocks the menu the same way the end of StarGHabl does. The start buttons are touched
	   /// only in the menu scene.
	   /// </summary>
	   public void generatMinGoal_anjamShod()
	   {
		    Scene scene2 = SceneManager.GetActiveScene();
			if(scene2.buildIndex==1)
			{
				btnStart_ui.interactable=true;
              btnStart_ui_CUP.interactable=true;
			}
		
              dontTouch.SetActive(false);
              if(Engage_ejaze)
              {
                   Engage_mgr_in_Main_marhaleHA.cal_Eg_stp_va_event(PlayerPrefs.GetInt("akharinMarhale"),"mainScreen_stp");
                Engage_ejaze=false;
              }
	   }
		#endregion
		
		
		#region basket_ball_marhale

             /// <summary>
             /// Clears the current round: it leaves free-kick mode, sets enemy removal, destroys
             /// copy_All and ZarbeAzad instances, and starts select_reload.
             /// </summary>
             public void Reload_game()
              {
				  txt_faseleBall.gameObject.SetActive(false);
                  Total_script.halate_zarbeAzad=false;
                     Total_script.nabudKardaneEnemyHA=true;
		
                    GameObject objj;
                    objj=GameObject.FindGameObjectWithTag("copy_All");
                    Destroy(objj);
                 GameObject obj;
                 obj=GameObject.FindGameObjectWithTag("ZarbeAzad");
                Destroy(obj);

                StartCoroutine("select_reload");
                
               
              }
             
             /// <summary>
             /// Shows the waiting panel for 1 s, then builds the next round from
             /// Total_script.tarkib_RandGOAL at raand_marhale.
             /// </summary>
             IEnumerator select_reload() 
              {
                   Panel_waite_gamePlay.SetActive(true); //----anim
                   yield return new WaitForSeconds(1);
                    // A non-negative entry is a normal round that uses the copy_All prefab with
                    // the shield panels shown. A negative entry is a free-kick round with the
                    // shields hidden.
                    if(Total_script.tarkib_RandGOAL[Total_script.raand_marhale] >= 0)
                    {
						// On level 1 or below, with no goals scored in total, total_shodi_gitar is
						// set.
						if(OptionGen_in_Main_marhaleHA.sumOf_Goal == 0 && PlayerPrefs.GetInt("akharinMarhale")<=1)
						{
							Total_script.total_shodi_gitar = true;
						}
                         Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
                        Total_script.panel_Separ_sade_marhaleii.SetActive(true);
                        Total_script.panel_Separ_ghodrati_marhaleii.SetActive(true);
                        Total_script.panel_darvazeban_hang_marhaleii.SetActive(true);
                        StartCoroutine("Instantiate_copyall");
                    }
                    else{
                          Total_script.Panel_hamlei_option_marhaleii.SetActive(true);
                        Total_script.panel_Separ_sade_marhaleii.SetActive(false);
                        Total_script.panel_Separ_ghodrati_marhaleii.SetActive(false);
                        Total_script.panel_darvazeban_hang_marhaleii.SetActive(true);
                       Total_script.instanstiate_panel_hamlei_marhaleii();//inja
                       StartCoroutine("Instantiate_zarbeAzad");
                    }
                   yield return new WaitForSeconds(0.3f);
                 Panel_waite_gamePlay.SetActive(false);        
              }
              
               /// <summary>
               /// The spawn waits one frame. halate_zarbeAzad is set only after the free-kick
               /// object exists.
               /// </summary>
               IEnumerator Instantiate_zarbeAzad() 
               {
                   yield return null;
                 Instantiate(zarbeAzadRoad, zarbeAzadRoad.transform.position, zarbeAzadRoad.transform.rotation);
                   Total_script.halate_zarbeAzad=true;
               }
               
                IEnumerator Instantiate_copyall() 
               {
                   yield return null;
                   Instantiate(copyAll_prefabs, copyAll_prefabs.transform.position, copyAll_prefabs.transform.rotation);
               }
            #endregion
            
           
            
            /// <summary>
            /// star2 and star3 take star1's scale each frame, and the loop stops once star1's x
            /// scale is below 0.01.
            /// </summary>
            IEnumerator change_scale_starsGH() 
              {
                float scale_x1 = star1[numberStarGH].transform.localScale.x;
                  float scale_y1 = star1[numberStarGH].transform.localScale.y;
                  float scale_z1 = star1[numberStarGH].transform.localScale.z;
  
                  while(star1[numberStarGH].transform.localScale.x>=0.01f)
                  {
                      
                       
                      scale_x1 = scale_x1 - speed_scale_stars * Time.deltaTime;
                        scale_y1 = scale_y1 - speed_scale_stars * Time.deltaTime;
                        scale_z1 = scale_z1 - speed_scale_stars * Time.deltaTime;
                     star1[numberStarGH].transform.localScale = new Vector3(scale_x1, scale_y1, scale_z1);
                     star2[numberStarGH].transform.localScale = new Vector3(scale_x1, scale_y1, scale_z1);
                     star3[numberStarGH].transform.localScale = new Vector3(scale_x1, scale_y1, scale_z1);
                      yield return null;
                  }
                  print("end change_scale_starsGH");
            }
    
           /// <summary>
           /// Only the x scale shrinks. The loop runs until x is negative, so the object ends
           /// slightly inverted; StarGHabl hides it afterwards.
           /// </summary>
           IEnumerator change_scale_StarAnimBais() 
              {
                 float scale_x1 = StarAnimBais.transform.localScale.x;

                  while(StarAnimBais.transform.localScale.x>=0f)
                  {
                      
                       
                     scale_x1 = scale_x1 - speed_scale_StarAnimBais * Time.deltaTime;
                    StarAnimBais.transform.localScale = new Vector3(scale_x1,StarAnimBais.transform.localScale.y,StarAnimBais.transform.localScale.z);
                      yield return null;
                  }
                  print("end change_scale_StarAnimBais");
            }
            
			
			   /// <summary>
			   /// Shows streak rewards past level 25: groups 1, 2 or 3 for a numberEftekhar of 1, 2
			   /// or 3 and above. A streak of 0 disables the icon button and shows its shadow.
			   /// </summary>
			   IEnumerator eftekarEfects()
               {
				  
					// A loss recorded since the last call resets the streak before anything is
					// shown.
					if(PlayerPrefs.GetInt("loseEftekhar")>0)
					{
					 PlayerPrefs.SetInt("afzayeshNumberEftekhar",0);
					PlayerPrefs.SetInt("numberEftekhar",0);
					PlayerPrefs.SetInt("loseEftekhar",0);
					}
					yield return new WaitForSeconds(0.5f);
                 Scene scene2 = SceneManager.GetActiveScene();
                    if(Total_script.level>25)
                    {
						//kafsh-ha
                        if(PlayerPrefs.GetInt("numberEftekhar")<=0)
                        {
                            if(scene2.buildIndex==1)
                            {
                            btnStart_eftekharIcon.interactable=false;
							
                            }
                        if(scene2.buildIndex==1)
                        {
                           Saye_eftekharIcon.SetActive(true);
                        }
						
                        }
                        else if(PlayerPrefs.GetInt("numberEftekhar")==1)
                        {
                            // The groups are only switched on here. Nothing in this method
                            // switches off a group from an earlier call.
                            for(int k=0;k<eftekharGroup_1.Length;k++)
                            {
                                eftekharGroup_1[k].SetActive(true);
                                
                                
                            }
                            if(scene2.buildIndex==1)
                            {
                            btnStart_eftekharIcon.interactable=true;
                            }
                            if(scene2.buildIndex==1)
                            {
                           Saye_eftekharIcon.SetActive(false);
                            }
                        }
                        else if(PlayerPrefs.GetInt("numberEftekhar")==2)
                        {
                            for(int k=0;k<eftekharGroup_2.Length;k++)
                            {
                                eftekharGroup_2[k].SetActive(true);
                            }
                             if(scene2.buildIndex==1)
                            {
                            btnStart_eftekharIcon.interactable=true;
                            }
                            if(scene2.buildIndex==1)
                            {
                           Saye_eftekharIcon.SetActive(false);
                            }
                        }
                        else if(PlayerPrefs.GetInt("numberEftekhar")>=3)
                        {
                              for(int k=0;k<eftekharGroup_3.Length;k++)
                            {
                                eftekharGroup_3[k].SetActive(true);
                            }
                            if(scene2.buildIndex==1)
                            {
                            btnStart_eftekharIcon.interactable=true;
                            }
                            if(scene2.buildIndex==1)
                            {
                           Saye_eftekharIcon.SetActive(false);
                            }
                        }

						if(scene2.buildIndex==1)
                        {
						// The streak-increase effect is a one-shot flagged by goalZade_payani, and
						// it is cleared as it plays.
						if(PlayerPrefs.GetInt("afzayeshNumberEftekhar")>0)  //inja
						{
							PlayerPrefs.SetInt("afzayeshNumberEftekhar",0);   //inja
						    efectAfzayesheftekhar.SetActive(true);
						  	yield return new WaitForSeconds(0.2f);
						  
						}
                        }
						if(scene2.buildIndex==1)
                        {
						if(PlayerPrefs.GetInt("numberEftekhar")>0)
						{
						eftekharPlan_startBtn.SetActive(true);
						}
                        }
						
                    }
                    else if(scene2.buildIndex==1)
                    {
                        eftekharPlan_startBtn.SetActive(false);
                    }
                    
               }
            

            /// <summary>
            /// Each menu arrival while the box is closed counts one toward opening it. When the
            /// count reaches sandughBordZ_tedadBordLazem, for example the fifth of five, the box
            /// opens and the open state is saved.
            /// </summary>
            IEnumerator sandughBord_zamandar()
            {
                if(PlayerPrefs.GetInt("SandughBordZamandar_open")==0)
                {
                    PlayerPrefs.SetInt("tedadbord_dar_timeTaiinSHode",PlayerPrefs.GetInt("tedadbord_dar_timeTaiinSHode")+1);     //inja
                    yield return new WaitForSeconds(0.5f);
                    particleSandughBordZ.SetActive(true);

                }
                else{
                    SandughBordZ_open.SetActive(true);
                    SandughBordZ_timeBox.SetActive(false);
                }

				 if(PlayerPrefs.GetInt("tedadbord_dar_timeTaiinSHode") >= Total_script.sandughBordZ_tedadBordLazem)
                  {
                    SandughBordZ_open.SetActive(true);
                    SandughBordZ_timeBox.SetActive(false);
                    
                    PlayerPrefs.SetInt("SandughBordZamandar_open",1);  //inja
                 }
            }
            
            public void active_pause_plane()
            {
                // A time scale of 0.0001 instead of 0 slows the game almost to a stop. A 1-second
                // WaitForSeconds would take about 10,000 real seconds.
                Time.timeScale=0.0001f;
                pause_plane.SetActive(true);
                Total_script.pauseGame=true;
            }
            public void cancel_pause_plane()
            {
                Time.timeScale=1;
                pause_plane.SetActive(false);
                Total_script.pauseGame=false;
            }
            /// <summary>
            /// Time.timeScale is global and stays set across scene loads, so it is restored before
            /// going back to the menu.
            /// </summary>
            public void safheAsli_pause()
            {
                Time.timeScale=1;
                pause_plane.SetActive(false);
                Reload_scene();
            }

            /// <summary>
            /// The loading panel is shown first, and the menu scene loads 0.2 s later, giving the
            /// panel time to appear.
            /// </summary>
            public void Reload_scene()
            {
                Panel_relodScene.SetActive(true);
                StartCoroutine("reloadScene");
            }
             IEnumerator reloadScene() 
              {
                   yield return new WaitForSeconds(0.2f);
                  SceneManager.LoadScene(1);
              }
                /// <summary>
                /// Same as Reload_scene, but it loads the gameplay scene.
                /// </summary>
                public void LoadScene_game( )
                {
                    Panel_relodScene.SetActive(true);
                    StartCoroutine("loadScene_game");
                }
                IEnumerator loadScene_game() 
                {
                    yield return new WaitForSeconds(0.2f);
                    SceneManager.LoadScene(2);
                }
                
                /// <summary>
                /// In the menu, levels above 25 open the streak panel; lower levels open the
                /// explanation panel.
                /// </summary>
                public void show_KafshHa()
              {
                  Scene scene = SceneManager.GetActiveScene();
                  if(scene.buildIndex==1)
                  {
                    
                   if(Total_script.level>25)
                   {
                       Panel_satheEftekhar_off.SetActive(true);
                   }
                   else{
                       Panel_tozih_Active_KafshHa.SetActive(true);
                   }
                  }
                  
              }


 //tanzimat hamlei
    public void k_speedOnGround_afzayesh()
    {
         // No bounds: repeated presses can make the value negative.
         k_speedOnGround = k_speedOnGround + 1;
         tex_k_speedOnGround.text=k_speedOnGround.ToString();
          
    }
    public void k_speedOnGround_kahesh()
    {
         k_speedOnGround = k_speedOnGround - 1;
          tex_k_speedOnGround.text=k_speedOnGround.ToString();
    }
    

    //-------k_HighSpeedOnGround
    public void k_HighSpeedOnGround_afzayesh()
    {
         k_HighSpeedOnGround = k_HighSpeedOnGround + 1;
         tex_k_HighSpeedOnGround.text=k_HighSpeedOnGround.ToString();
    }
    public void k_HighSpeedOnGround_kahesh()
    {
         k_HighSpeedOnGround = k_HighSpeedOnGround - 1;
         tex_k_HighSpeedOnGround.text=k_HighSpeedOnGround.ToString();
    }  

    //---enamy_speed
    public void enamy_speed_afzayesh()
    {
         // Changes the shared Total_script.enamy_speed in steps of 0.5, with no bounds.
         Total_script.enamy_speed = Total_script.enamy_speed + 0.5f;
         tex_enamy_speed.text=Total_script.enamy_speed.ToString();
    }
    public void enamy_speed_kahesh()
    {
         Total_script.enamy_speed = Total_script.enamy_speed - 0.5f;
         tex_enamy_speed.text=Total_script.enamy_speed.ToString();
    }

    

}
