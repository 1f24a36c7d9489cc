/*
 * Runs the match flow for several modes. It covers a match against an opponent whose shown level,
 * avatar, defence items and chat messages are picked at random here, a training match, the round
 * and shot countdowns, the coach help panel, and the option panels that enable buttons by the
 * player's stock. halet_esi_match resets counters through shomaresh_az_sefr and then waits on the
 * coin toss in partab_seke, which starts timer_raand. The timers and turn coroutines share
 * raandCounter, End_game, pauseGame and timer_off_shavad, and each stops acting once the round it
 * captured at start has changed. Option stock is read from
 * OptionGen_in_total.options_value_masraf, indexed by option id minus one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class total_script : MonoBehaviour {

	//-------cross scene-------//
	public static bool HalateMarhaleii_overScene;
	/// <summary>
	/// These are static, so they keep their values when a new scene loads, unlike the instance
	/// fields of this component.
	/// </summary>
	public static bool HalateOnline_overScene;
	public static bool Tamrini_overScene;
	public static bool TamrinUzi_overScene;

	//-------marhaleii-------//
	public int tarkib;
	public int[] tarkib_RandGOAL = new int[200];
	public int darajeSakhtiTarkib = 1;
	public int minGoal_marhale = 1;
	public int timeMarhale;
	public bool stop_timeMarhale;
	public int raand_marhale = 1;
	public int omrePlayerMarhaleii;
	public float enamy_speed;
	public int[] mamuriat = new int[10];
	public int ghoflGoaler;
	public float leyzaerTime = 5f;
	public float dzMavane = 5f;
	public float dxMavane = 1f;
	public float dzEnemy = 5f;
	public int goaler_color;
	public int sandughBordZ_tedadBordLazem = 5;
	public bool ejzeGoalSHodan = true;
	public bool ejazeStarMaleGoalZade = true;
	public float timeReloadGoalZadan = 2f;
	public float timeReloadGoalNazadan = 3f;
	public float timeSHootMarhale;
	public bool ejeze_vaghfeTulani_avalMarhale = true;
	public int Separ_sade1_level_unlock;
	public int Separ_ghodrati1_level_unlock;
	public int darvazeban_hang_level_unlock;
	public bool ejaze_enemy_shodi = true;
	public bool ejazePlaySound = true;
	public int n_SoundBirunZadan;
	public int N_marhale_cup;
	public int maxActiveSortingOrder;

	//-------online-------//
	public float[] shootHaa = new float[14];
	public int lig_counter;
	public string[] str_lig_title;
	public string match_name_request;
	public int match_found;
	public bool aval_karbar;
	public int amalkardEnemy;
	public int khusheSub_result;
	public bool bazi_is_end;
	public bool End_game_for_not_exit_panel;
	public List<string> winners = new List<string>();
	public Image[] this_goal_img;
	public Image[] other_goal_img;
	public int raandCounter;
	public float zaribSHirjeGoaler = 1f;
	public bool palyer_change;
	public bool ejaze_soundPlay = true;
	public bool total_shodi_victory1;
	public bool total_drible_sade_bezan;
	public bool total_jump_poshtak_bezan;
	public int hadaksare_shomare_bazikon_team0 = 7;
	public int hadaksare_shomare_bazikon_team1 = 14;
	public int hadaksare_shomare_bazikon_team2 = 21;
	/// <summary>
	/// When this is false, a round running out in timer_raand and a missed opponent turn in
	/// farayand_hEsi no longer set this_goal_nashodan; shomaresh_az_sefr sets it back to true for
	/// each match.
	/// </summary>
	bool ejaze_randFinish = true;
	bool ejaze_mainExtra;
	bool ejaze_partab_partab_seke;
	int time_counter_curr2;

	//-------group/tv-------//
	public int jameieTur_enferadi;
	public int tedadShow_batle_grup;
	public int tedadShow_chalesh_and_cup;
	public int tedadShow_kharid_bazikon;
	public int tedadShow_top_kharid;
	public int tedadShow_baziOnline_G;
	public int tedadShow_chalesh_and_cup_G;
	public int tedadShow_kharid_option_G;
	public int tedadShow_top_kharid_G;
	public int tedadCh_MassageUP_TV;

	/// <summary>
	/// timer_raand counts the round down from this many seconds, and timer_shoot empties the shot
	/// bar over zaman_shoot seconds.
	/// </summary>
	const int zaman_raand = 45;
	const float zaman_shoot = 10f;
	/// <summary>
	/// These are the coach message indices that the two help_ methods jump to before showing the
	/// panel.
	/// </summary>
	const int msg_morabi_kharid_seke_va_almas = 4;
	const int msg_morabi_davate_dost = 5;

	void Start()
	{
		scene_in_update_func = SceneManager.GetActiveScene();
	}

	/// <summary>
	/// Callers set clip_number first. Because StartCoroutine runs this body up to its yield at
	/// once, ejaze_soundPlay is already true again when the caller's StartCoroutine returns.
	/// </summary>
	public IEnumerator sound_play()
	{
		AudioSource _AudioSource = gameObject.AddComponent<AudioSource>();
		_AudioSource.clip = clips[clip_number];
		_AudioSource.outputAudioMixerGroup = output;
		_AudioSource.Play();
		// Each call adds its own AudioSource and removes it once the clip's length has passed, so
		// overlapping sounds do not cut each other off.
		Destroy(_AudioSource, clips[clip_number].length);
		ejaze_soundPlay = true;
		yield return null;
	}

	//-------zaman-------//

	IEnumerator timer_shoot()
	{
		float zaman = 0f;
		timer_off_shavad = false;
		bg_progress.gameObject.SetActive(true);
		img_time_shoot_progress.fillAmount = 1f;
		// The loop ends when the full time has run or when timer_off_shavad is set from outside.
		while (zaman < zaman_shoot && !timer_off_shavad)
		{
			// The yield comes before the add, so the frame that starts the timer is not counted.
			// Paused frames add nothing. For example, after 2.5 unpaused seconds the fill is 1 -
			// 2.5/10 = 0.75.
			yield return null;
			if (!pauseGame)
			{
				zaman += Time.deltaTime;
				img_time_shoot_progress.fillAmount = 1f - zaman / zaman_shoot;
			}
		}
		bg_progress.gameObject.SetActive(false);
		// Only a real timeout sets etmame_time_shoot; a timer stopped early through
		// timer_off_shavad leaves it as it was.
		if (!timer_off_shavad)
		{
			etmame_time_shoot = true;
		}
		// timer_shoot_on stays true until the last move (R_AkharHarkat) is over, even after the
		// bar has gone.
		while (R_AkharHarkat)
		{
			yield return null;
		}
		timer_shoot_on = false;
	}

	IEnumerator timer_raand()
	{
		// The round is captured so that a timer left over from an earlier round can see that the
		// round has moved on.
		int raand = raandCounter;
		int zaman = zaman_raand;
		timer_off_shavad = false;
		txt_Time_play.text = zaman.ToString();
		while (zaman > 0)
		{
			yield return new WaitForSeconds(1);
			// A changed round or an ended game quits at once, without marking a miss.
			if (raand != raandCounter || End_game)
			{
				yield break;
			}
			// Paused or stopped seconds still wait their one second but do not count, so the round
			// can last longer than 45 real seconds.
			if (!pauseGame && !timer_off_shavad)
			{
				zaman--;
				txt_Time_play.text = zaman.ToString();
			}
		}
		// A round that reaches zero counts as the player's missed turn.
		if (ejaze_randFinish)
		{
			this_goal_nashodan = true;
		}
	}

	//-------bazi ba harif hEsi-------//

	IEnumerator instantiate_panel_vs()
	{
		ThisPlayerName = PlayerPrefs.GetString("username");
		this_player_name_txt.text = ThisPlayerName;
		// The shown level is the experience divided by 100, plus one.
		this_value_tajrobe.text = System.Convert.ToInt32(OptionGen_in_total.currentValueTajrobe / 100 + 1).ToString();
		this_player_avator.sprite = OptionGen_in_total.myAvator_current_img.sprite;
		// The opponent's name and level are blanked first, so the panel shows them empty until
		// match_found becomes nonzero.
		OtherPlayerName = "";
		other_player_name_txt.text = "";
		other_value_tajrobe.text = "";
		searching_txt.gameObject.SetActive(true);
		group_mgr_in_total.start_Get_displayUsersForOnline();
		while (match_found == 0)
		{
			yield return null;
		}
		searching_txt.text = str_harif_found;
		other_player_name_txt.text = OtherPlayerName;
		// The opponent's level is the player's level plus a random offset from -2 to 2 (Unity's
		// int Random.Range excludes its maximum), floored at 1.
		int tajrobe_harif = System.Convert.ToInt32(OptionGen_in_total.currentValueTajrobe / 100 + 1) + UnityEngine.Random.Range(-2, 3);
		if (tajrobe_harif < 1)
		{
			tajrobe_harif = 1;
		}
		other_value_tajrobe.text = tajrobe_harif.ToString();
	}

	IEnumerator show_motion_avator_in_vsPanel()
	{
		while (match_found == 0)
		{
			// While searching, the avatar changes every 0.1 seconds. avator_counter1 steps through
			// a team's sprites, and each time it reaches a multiple of that team's count,
			// avator_counter2 moves on to the next of the three teams. For example, with 4 sprites
			// per team, each team shows for 0.4 seconds.
			Sprite[] avatorHA = avatorHA_team(avator_counter2 % 3);
			other_player_avator.sprite = avatorHA[avator_counter1 % avatorHA.Length];
			avator_counter1++;
			if (avator_counter1 % avatorHA.Length == 0)
			{
				avator_counter2++;
			}
			yield return new WaitForSeconds(0.1f);
		}
		// Once a match is found, the opponent gets a random team and avatar, and both players'
		// sprites are copied to the in-game images.
		Sprite[] avatorHA_harif = avatorHA_team(UnityEngine.Random.Range(0, 3));
		other_avator = UnityEngine.Random.Range(0, avatorHA_harif.Length);
		other_player_avator.sprite = avatorHA_harif[other_avator];
		other_player_avator_inGame.sprite = other_player_avator.sprite;
		this_player_avator_inGame.sprite = this_player_avator.sprite;
	}

	Sprite[] avatorHA_team(int team)
	{
		// Team 0 and team 1 have their own arrays; any other value, negatives included, gives the
		// third array.
		if (team == 0)
		{
			return OptionGen_in_total.avator_perspolis_imgs;
		}
		if (team == 1)
		{
			return OptionGen_in_total.avator_esteghlal_imgs;
		}
		return OptionGen_in_total.avator_tractor_imgs;
	}

	public void halet_esi_match()
	{
		// Random.Range(1, 21) gives 1 to 20. aval_karbar lets the player go first half of the
		// time.
		EnemyPeydaShod = UnityEngine.Random.Range(1, 21);
		aval_karbar = UnityEngine.Random.Range(0, 2) == 0;
		// a win on khushe 1 makes the opponent owed one (esiBordTalabkar), a loss on khushe 2 pays it back
		if (PlayerPrefs.GetInt("esiBordTalabkar") > 0)
		{
			khusheSub_result = 1;
		}
		else
		{
			khusheSub_result = 2;
		}

		halate_Online = true;
		halate_marhaleii = false;
		// The reset has to come before the goal texts and round label are written, since it also
		// clears the goal counters and End_game.
		shomaresh_az_sefr();
		darajeSakhtiTarkib = 1;
		txt_ThisPlayerName.text = ThisPlayerName;
		txt_OtherPlayerName.text = OtherPlayerName;
		for (int i = 0; i < this_goal_img.Length; i++)
		{
			this_goal_img[i].sprite = gray_light;
		}
		for (int i = 0; i < other_goal_img.Length; i++)
		{
			other_goal_img[i].sprite = gray_light;
		}
		// The label shows round 1 of half of tedad_raand_bazi; for example, 10 gives "1/5".
		txt_raandCounter.text = "1/" + (OptionGen_in_total.tedad_raand_bazi / 2).ToString();

		end_partabSeke = false;
		ejaze_partab_partab_seke = true;

		panel_vs.SetActive(false);
		Panel_Game.SetActive(true);
		HalateUI = true;
		mainExtra.SetActive(true);

		// The round clock does not start here; partab_seke starts it after the coin toss.
		StartCoroutine(partab_seke());
	}

	// a new match: rounds, goals, lights' texts and the result start from zero
	void shomaresh_az_sefr()
	{
		raandCounter = 1;
		randFisnish_karbar = 0;
		randFisnish_ES = 0;
		tedadGoal_karbar = 0;
		tedadGoal_ES = 0;
		tedadGoalZade = 0;
		tedadGoalZade_show = 0;
		txt_ThisPlayerGoal.text = "0";
		txt_OtherPlayerGoal.text = "0";
		ejaze_randFinish = true;
		End_game = false;
		bordi = false;
		bakhti = false;
		mosaavi_kardi = false;
	}

	IEnumerator partab_seke()
	{
		// This polls each frame until the coin-toss object is active, then allows 3 seconds for it
		// before play may start.
		while (!partabSeke.activeSelf)
		{
			yield return null;
		}
		yield return new WaitForSeconds(3f);
		end_partabSeke = true;
		ejazeShoruBazi = true;
		// timer_raand is started by name, so a StopCoroutine call with the same string can stop
		// it.
		StartCoroutine("timer_raand");
	}

	IEnumerator farayand_hEsi()
	{
		// The round and goal count are captured at the start of the turn. The later checks compare
		// against them to tell whether the turn has moved on or a goal went in.
		int raand = raandCounter;
		int goalHA = tedadGoalZade;
		if (!playWithEnemy)
		{
			// the opponent answers the player's turn with one of its defence items now and then
			yield return new WaitForSeconds(UnityEngine.Random.Range(1, 4));
			// The wait is 1, 2 or 3 whole seconds, and then there is a one-in-three chance to act,
			// only if the same round is still running.
			if (raand == raandCounter && ejaze_taghire_parametrHA_hengame_bazi && UnityEngine.Random.Range(0, 3) == 0)
			{
				// Each of these ids is a case in active_option.
				int[] defaeiHA = { 18, 21, 30, 48 };
				active_option(defaeiHA[UnityEngine.Random.Range(0, defaeiHA.Length)]);
			}
		}
		else
		{
			// the opponent's own turn: ShootAI aims its shot as result_khushe decided; a shot that has not gone in
			// once its run and shot are over (wide, or saved by the player's keeper) ends the turn as a miss
			while (!R_AkharHarkat && raand == raandCounter && !End_game)
			{
				yield return null;
			}
			// The wait counts from the end of the last move, and the shot is given shootHaa[0]
			// plus 10 seconds to land.
			yield return new WaitForSeconds(shootHaa[0] + 10f);
			// tedadGoalZade still equal to goalHA means no goal was scored during this turn.
			if (raand == raandCounter && ejaze_randFinish && !End_game && tedadGoalZade == goalHA)
			{
				this_goal_nashodan = true;
			}
		}
	}

	IEnumerator payam_hEsi_Gen(string halat)
	{
		// the opponent reacts to a finished shot with one of the preset messages, about half of the time
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			yield break;
		}
		int number;
		// The three listed halat values draw a message from 1 to 4; any other value draws from 5
		// to 8.
		if (halat == "karbar_this_goal_shodan" || halat == "ES_khordan_zamin" || halat == "ES_this_goal_nashodan")
		{
			number = UnityEngine.Random.Range(1, 5);
		}
		else
		{
			number = UnityEngine.Random.Range(5, 9);
		}
		Text[] payamHA = { txt_payam1, txt_payam2, txt_payam3, txt_payam4, txt_payam5, txt_payam6, txt_payam7, txt_payam8 };
		// number runs from 1 to 8, so number - 1 indexes the eight preset labels, and their
		// current text is what gets sent.
		str_payam = payamHA[number - 1].text;
		// The message arrives after 1 or 2 seconds and stays shown for 4 seconds. Clip 6 plays
		// only while the sound gate is open.
		yield return new WaitForSeconds(UnityEngine.Random.Range(1, 3));
		txt_payam_recive.text = str_payam;
		if (ejaze_soundPlay)
		{
			clip_number = 6;
			ejaze_soundPlay = false;
			StartCoroutine("sound_play");
		}
		bg_payam_recive.gameObject.SetActive(true);
		yield return new WaitForSeconds(4f);
		bg_payam_recive.gameObject.SetActive(false);
	}

	IEnumerator show_Panel_dialog_goal_shodan(int tedadGoal)
	{
		Panel_dialog_goal_voidan.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		Panel_dialog_goal_voidan.SetActive(false);
	}

	IEnumerator show_end_game_panel()
	{
		// the result camera and the crowd (mainExtra) go first
		yield return new WaitForSeconds(4f);
		Panel_Game.SetActive(false);
		Panel_game_end.SetActive(true);
		ui_sound_in_total.btn_daryaft_coin_va_tajrobe.gameObject.SetActive(true);
	}

	//-------tamrini-------//

	IEnumerator halet_tamrini_match()
	{
		sound_ui_bg.SetActive(false);
		Panel_Main_Scene.SetActive(false);
		btn_Handeler_in_total.Panel_coin_gem_onTop.SetActive(false);
		bazi_dar_hEsi = false;
		End_game_for_not_exit_panel = false;
		// In training the player always takes the first turn.
		aval_karbar = true;
		shomaresh_az_sefr();
		Panel_Game.SetActive(true);
		// Play is allowed half a second after the game panel opens.
		yield return new WaitForSeconds(0.5f);
		ejazeShoruBazi = true;
	}

	IEnumerator farayand_hTamrini()
	{
		// the first training round teaches the run: the hint stays from the end of the countdown to the end of the run
		if (raandCounter != 1)
		{
			yield break;
		}
		// This waits until ejaze_taghire_parametrHA_hengame_bazi becomes false.
		while (ejaze_taghire_parametrHA_hengame_bazi)
		{
			yield return null;
		}
		panel_lernMove.SetActive(true);
		while (!R_AkharHarkat)
		{
			yield return null;
		}
		panel_lernMove.SetActive(false);
	}

	//-------morabi-------//

	public void onClick_bashe_btn_morabi_panel(int gaam)
	{
		// gaam moves the message counter, and gaam 0 reshows the current message. For example,
		// help_davate_dost_morabi sets the counter to 5 and passes 0, so entry 5 shows with the
		// label "6". A later press with gaam 1 moves to entry 6, and if that entry is empty or
		// past the array end, the panel closes.
		morabi.Counter_Rahnam_msg += gaam;
		int i = morabi.Counter_Rahnam_msg;
		if (gaam == 0 || (i < morabi_in_total.str_rtl_help_morabi.Length && !string.IsNullOrEmpty(morabi_in_total.str_rtl_help_morabi[i])))
		{
			// With gaam 0 the panel opens even when i is past the array end; the texts then keep
			// their earlier content.
			if (i < morabi_in_total.str_rtl_help_morabi.Length)
			{
				morabi_in_total.txt_rtl_msg_morabi.text = morabi_in_total.str_rtl_help_morabi[i];
				morabi_in_total.txt_morabi_help1.text = morabi_in_total.str_help_morabi[i];
				morabi_in_total.img_morabi_curr.sprite = morabi_in_total.image_morabi_status[i];
				morabi_in_total.txt_msg_counter.text = (i + 1).ToString();
			}
			// The game is slowed to almost a stop, not a full stop, while the coach speaks.
			Time.timeScale = 0.001f;
		}
		else
		{
			Panel_help_morabi.SetActive(false);
			// Closing the panel restores normal speed. In level mode it also counts one more view
			// in help_morabi_aval_nasb and lets the level clock run again.
			Time.timeScale = 1;
			if (halate_marhaleii)
			{
				PlayerPrefs.SetInt("help_morabi_aval_nasb", PlayerPrefs.GetInt("help_morabi_aval_nasb") + 1);
				stop_timeMarhale = false;
			}
		}
	}

	public void help_kharid_seke_va_almas_morabi()
	{
		morabi.Counter_Rahnam_msg = msg_morabi_kharid_seke_va_almas;
		Panel_help_morabi.SetActive(true);
		onClick_bashe_btn_morabi_panel(0);
	}

	public void help_davate_dost_morabi()
	{
		morabi.Counter_Rahnam_msg = msg_morabi_davate_dost;
		Panel_help_morabi.SetActive(true);
		onClick_bashe_btn_morabi_panel(0);
	}

	//-------option-ha-------//

	int mojudi_option(string option_name_latin)
	{
		// The option is looked up by its latin name. A name not in the array gives 0 stock.
		int index = System.Array.IndexOf(OptionGen_in_total.Option_latin_Name_arr, option_name_latin);
		if (index < 0)
		{
			return 0;
		}
		return OptionGen_in_total.options_value_masraf[index];
	}

	public void instanstiate_panel_hamlei_marhaleii()
	{
		panel_hamlei_marhaleii(btn_Separ_sade_marhaleii, img_Separ_sade_marhaleii_ghofl, img_plus_Separ_sade_marhaleii, txt_tedad_Separ_sade_marhaleii, "Separ_sade1", Separ_sade1_level_unlock);
		panel_hamlei_marhaleii(btn_Separ_ghodrati_marhaleii, img_Separ_ghodrati_marhaleii_ghofl, img_plus_Separ_ghodrati_marhaleii, txt_tedad_Separ_ghodrati_marhaleii, "Separ_ghodrati1", Separ_ghodrati1_level_unlock);
		panel_hamlei_marhaleii(btn_darvazeban_hang_marhaleii, img_darvazeban_hang_marhaleii_ghofl, img_plus_darvazeban_hang_marhaleii, txt_tedad_darvazeban_hang_marhaleii, "darvazeban_hang", darvazeban_hang_level_unlock);
	}

	void panel_hamlei_marhaleii(Button btn, Image img_ghofl, Image img_plus, Text txt_tedad, string option_name_latin, int level_unlock)
	{
		int tedad = mojudi_option(option_name_latin);
		// An option is locked while the player's level is below its unlock level. For example, at
		// level 3 with unlock level 5, the lock shows, the button is disabled and the plus icon is
		// hidden.
		bool ghofl = level < level_unlock;
		img_ghofl.gameObject.SetActive(ghofl);
		btn.interactable = !ghofl;
		txt_tedad.text = tedad.ToString();
		// The plus icon shows only for an unlocked option with no stock left.
		img_plus.gameObject.SetActive(!ghofl && tedad <= 0);
	}

	public void use_hamlei_option(int number_card)
	{
		// number_card is one-based. A card with no stock returns before anything is spent.
		string option_name_latin = OptionGen_in_total.Option_latin_Name_arr[number_card - 1];
		if (OptionGen_in_total.options_value_masraf[number_card - 1] <= 0)
		{
			return;
		}
		// The cached item record and the local stock each drop by one. The server is then updated
		// and the panel redrawn with the new counts.
		OptionGen.itemOfOption_temp[option_name_latin] = OptionGen.itemOfOption_temp.Get<int>(option_name_latin) - 1;
		OptionGen_in_total.options_value_masraf[number_card - 1]--;
		// Names other than these three are spent without setting any flag here.
		switch (option_name_latin)
		{
			case "Separ_sade1":
				total_Separ_sade_badan = true;
				total_tedad_separ_sade++;
				break;
			case "Separ_ghodrati1":
				total_Separ_ghodrati_badan = true;
				total_tedad_separ_ghodrati++;
				break;
			case "darvazeban_hang":
				ghoflGoaler++;
				ghoflGoaler_esm = true;
				break;
		}
		OptionGen_in_total.update_options_on_server();
		instanstiate_panel_hamlei_marhaleii();
	}

	void option_btn(Button btn, int mojudi)
	{
		btn.interactable = mojudi > 0;
	}

	public void instanstiate_panel_defaei()
	{
		Panel_defaei_option.SetActive(true);
		txt_defaei_title.gameObject.SetActive(true);
		// defaeiha_arr holds one-based option ids, and each is turned into a stock index by
		// subtracting one. The array must have at least ten entries.
		int[] d = sandoogh_in_total.defaeiha_arr;
		int[] m = OptionGen_in_total.options_value_masraf;
		option_btn(btn_narenjak_doodza, m[d[0] - 1]);
		option_btn(btn_parandeye_shytoon, m[d[1] - 1]);
		option_btn(btn_ghate_barghe_varzeshga, m[d[2] - 1]);
		option_btn(btn_roghan_dar_masir, m[d[3] - 1]);
		option_btn(btn_narenjak_enfejari, m[d[4] - 1]);
		option_btn(btn_jadoogar2, m[d[5] - 1]);
		option_btn(btn_laser, m[d[6] - 1]);
		option_btn(btn_chizkhor_kardan_bazikon, m[d[7] - 1]);
		option_btn(btn_jadoogar1, m[d[8] - 1]);
		option_btn(btn_zarib_zed_separ, m[d[9] - 1]);
	}

	public void instanstiate_panel_hamlei()
	{
		Panel_hamlei_option.SetActive(true);
		txt_hamlei_title.gameObject.SetActive(true);
		option_btn(btn_Separ_sade, mojudi_option("Separ_sade1"));
		option_btn(btn_Separ_ghodrati, mojudi_option("Separ_ghodrati1"));
		option_btn(btn_darvazeban_gij, mojudi_option("darvazeban_gij"));
		option_btn(btn_darvazeban_hang, mojudi_option("darvazeban_hang"));
	}

	public void instanstiate_panel_shodi()
	{
		Panel_shodiha.SetActive(true);
		txt_shodi_title.gameObject.SetActive(true);
		// Only entries 7 to 10 of shodiha_arr are used for the four buttons.
		int[] s = sandoogh_in_total.shodiha_arr;
		int[] m = OptionGen_in_total.options_value_masraf;
		option_btn(btn_shodi_gun, m[s[7] - 1]);
		option_btn(btn_shodi_gitar, m[s[8] - 1]);
		option_btn(btn_shodi_tratcor, m[s[9] - 1]);
		option_btn(btn_shodi_f14, m[s[10] - 1]);
	}

	public void instanstiate_panel_hamlei2_ha()
	{
		Panel_hamlei2_1.SetActive(true);
		Panel_hamlei2_2.SetActive(true);
		Panel_hamlei2_3.SetActive(true);
		txt_Panel_hamlei_title.gameObject.SetActive(true);
		// The plain ball, dribble and shot are always available.
		btn_Ball_sade.interactable = true;
		btn_drible_sade.interactable = true;
		btn_shoot_sade.interactable = true;
		// Ball_atashi is read at fixed index 18, which is option id 19, while the other buttons
		// here are looked up by name.
		option_btn(btn_Ball_atashi, OptionGen_in_total.options_value_masraf[18]);
		option_btn(btn_Ball_enfejar_ghoal_shodan, mojudi_option("Ball_enfejar_ghoal_shodan"));
		option_btn(btn_jump_poshtak, mojudi_option("jump_poshtak"));
		option_btn(btn_dirble_zeidani, mojudi_option("dirble_zeidani"));
		option_btn(btn_shoot_bargardoon, mojudi_option("shoot_bargardoon"));
		option_btn(btn_shoot_acrobat, mojudi_option("shoot_acrobat"));
	}

	public void all_option_false()
	{
		// This clears the option flags, counters and placements listed here, so none of them
		// carries over into what comes next.
		total_shodi_victory1 = false;
		total_shodi_victory2 = false;
		total_shodi_victory3 = false;
		total_shodi_victory4 = false;
		total_shodi_victory5 = false;
		total_shodi_victory6 = false;
		total_shodi_cr7 = false;
		total_shodi_gitar = false;
		total_shodi_gun = false;
		total_shodi_tratcor = false;
		total_shadi_f14 = false;
		total_Ball_atashi = false;
		total_Ball_donbaledar_ring = false;
		total_Ball_enfejar_ghoal_shodan = false;
		total_Separ_sade_badan = false;
		total_tedad_separ_sade = 0;
		total_Separ_ghodrati_badan = false;
		total_tedad_separ_ghodrati = 0;
		total_drible_sade_bezan = false;
		total_jump_poshtak_bezan = false;
		total_dirble_zeidani_bezan = false;
		total_shoot_bargardoon_bezan = false;
		total_shoot_acrobat_bezan = false;
		ghoflGoaler = 0;
		ghoflGoaler_esm = false;
		doodza_makan = 0;
		roghan_makan = 0;
		enfejari_makan = 0;
		jadoogar1 = 0;
		jadoogar2 = 0;
		leyzer1 = false;
		leyzer2 = false;
		leyzer3 = false;
		leyzerEnemy = false;
		kalagh = false;
		masti = false;
		barghe_varzeshgah = false;
		zaribZedSepar = false;
		goaler_gij = false;
	}

	public void active_option(int option_id)
	{
		// Only the ids in the cases have an effect; any other id returns before the panel is
		// shown.
		string str_option = "";
		switch (option_id)
		{
			case 18:
				doodza_makan = 1;
				str_option = str_narenjak_doodza;
				break;
			case 21:
				roghan_makan = 1;
				str_option = str_roghan_dar_masir;
				break;
			case 30:
				enfejari_makan = 1;
				str_option = str_narenjak_enfejari;
				break;
			case 37:
				leyzerEnemy = true;
				str_option = str_laser;
				break;
			case 39:
				masti = true;
				str_option = str_chizkhor_kardan_bazikon;
				break;
			case 40:
				kalagh = true;
				str_option = str_parandeye_shytoon;
				break;
			case 42:
				barghe_varzeshgah = true;
				str_option = str_ghate_barghe_varzeshga;
				break;
			case 48:
				jadoogar2 = 1;
				str_option = str_jadoogar2;
				break;
			case 50:
				zaribZedSepar = true;
				str_option = str_zarib_zed_separ;
				break;
			default:
				return;
		}
		// The chosen item's name is shown in the received-option panel.
		txt_option_recive.text = str_option;
		panel_option_recive.SetActive(true);
	}

	//-------engage-------//

	public IEnumerator Engage_marhaleii_mgr()
	{
		yield return new WaitForSeconds(1f);
		// After one second, the first round of a level reports the "learnOption_stp_aval_raand"
		// step, and later rounds report "learnOption_stp", both with the current level.
		if (raand_marhale <= 1)
		{
			Engage_mgr_in_total.cal_Eg_stp_va_event(level, "learnOption_stp_aval_raand");
		}
		else
		{
			Engage_mgr_in_total.cal_Eg_stp_va_event(level, "learnOption_stp");
		}
	}
}
