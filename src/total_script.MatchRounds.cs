/*
 * Runs a match scene frame by frame from Update, acting only while the stored scene has build
 * index 3. Outside offline mode, each frame closes a finished round, records goals when
 * tedadGoalZade rises past tedadGoalZade_show, and waits until both this_raand_finish and
 * other_raand_finish are set. At that point it either swaps playWithEnemy and calls Replay_Game,
 * or picks the result by comparing the two score texts. A result flag then triggers a one-time
 * reward pass that writes OptionGen.itemOfOption_temp and PlayerPrefs and pushes the options to
 * the server. bazi_offline switches Update to a simpler branch that counts only this player's
 * rounds, and play_in_hEsi starts halet_esi_match after a random wait.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Backtory.Core.Public;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using DG.Tweening;
using GameAnalyticsSDK;

public partial class total_script : MonoBehaviour {

    void Update()
    {

        // Every branch of Update sits behind this check, so in any other scene a frame does
        // nothing.
        if (scene_in_update_func.buildIndex == 3)
        {
         
			// A round closes only on a frame where ejaze_randFinish is also set. The block clears
			// that flag and the three trigger flags, so each round closes once even if a trigger
			// stays raised for several frames.
			if (khordan_zamin || EtmamShadiGoal || this_goal_nashodan)
			{
				if (ejaze_randFinish)
				{
				    if (!playWithEnemy)
				    {

				        // The counter holds this player's finished rounds, and the light index is
				        // (count − 1) % 3. For example, the third finished round marks light 2 and
				        // the fourth wraps back to light 0.
				        randFisnish_karbar++;
				        print("randFisnish_karbar " + randFisnish_karbar);
				        if (khordan_zamin || this_goal_nashodan)
				        {
				            print("khordan_zamin " + khordan_zamin);
				            print("this_goal_nashodan " + this_goal_nashodan);
				            this_goal_img[(randFisnish_karbar - 1) % 3].sprite = red_light;
				            if (khordan_zamin)
				            {
				                StartCoroutine("payam_hEsi_Gen", "karbar_khordan_zamin");
				            }

				            if (this_goal_nashodan)
				            {
				                StartCoroutine("payam_hEsi_Gen", "karbar_this_goal_nashodan");
				            }
                            
				        }

				        // A round closed without EtmamShadiGoal spends one Ball_atashi. The local
				        // count and masraf slot 18 drop together before the server update.
				        if (total_Ball_atashi && !EtmamShadiGoal)
				        {
				            OptionGen.itemOfOption_temp["Ball_atashi"] = OptionGen.itemOfOption_temp.Get<int>("Ball_atashi") - 1;
				            OptionGen_in_total.options_value_masraf[18] -= 1;
				            OptionGen_in_total.update_options_on_server();
				        }
				    }
				    else
				    {
				        // Mirrors the block above for the opponent's side, using its own counter
				        // and other_goal_img. No items are spent here.
				        randFisnish_ES++;
				        if (khordan_zamin || this_goal_nashodan)
				        {
				            other_goal_img[(randFisnish_ES - 1) % 3].sprite = red_light;
				            if (khordan_zamin)
				            {
				                StartCoroutine("payam_hEsi_Gen", "ES_khordan_zamin");
				            }

				            if (this_goal_nashodan)
				            {
				                StartCoroutine("payam_hEsi_Gen", "ES_this_goal_nashodan");
				            }
				        }
                    }
				   

				    // Raising both finish flags here lets the sync block further down in this same
				    // Update call act on the round just closed.
				    ejaze_randFinish = false;
				    khordan_zamin = false;
				    EtmamShadiGoal = false;
				    this_goal_nashodan = false;
                    this_raand_finish = true;
                    other_raand_finish = true;
                }
			}

			// This flag is not cleared here, so while it stays set each frame destroys one object
			// tagged maane.
			if (nabudKardaneEnemyHA) {
				Destroy (GameObject.FindGameObjectWithTag ("maane"));

			}


			// timer_shoot_on keeps the shot timer from starting more than once per turn. In
			// hTamrini the tutorial shot step runs instead, once, and only while this player has
			// no goals.
			if (R_AkharHarkat && !timer_shoot_on && !playWithEnemy && !Amoozesh_shoot_done) {
				if (!hTamrini) {
					timer_shoot_on = true;
					StartCoroutine ("timer_shoot");
				} else if (hTamrini) {
					
					if (tedadGoal_karbar == 0) {
						gamePlay_Eg_stp_in_total.Amoozesh_shoot ();
						Amoozesh_shoot_done = true;
					}

				}
			}

			if (R_AkharHarkat && playWithEnemy) {
				btn_try_karbar_harakat_darvazeban.gameObject.SetActive (true);
			}


			if (!ejaze_bazi_offline)
			{
                
				// Any value of time_counter_curr2 that is a multiple of 15 is pushed one past it.
				// For example, 30 becomes 31, so the counter never stays on such a value across
				// frames.
				if (time_counter_curr2 % 15 == 0) {
					time_counter_curr2++;
				}

				if (HalateUI && ejaze_mainExtra)
				{
					ejaze_mainExtra = false;
				}

				// Clearing ejaze_partab_partab_seke makes the partabSeke panel open only once,
				// after the camera turn ends, outside tutorial mode.
				if (charkheshCameraTamamSHod_total && !hTamrini && ejaze_partab_partab_seke && !end_partabSeke)
				{

					ejaze_partab_partab_seke = false;
					HalateUI = false;
					mainExtra.SetActive (false);
					partabSeke.SetActive (true);
				}


				// ejazeShoruBazi is a one-shot start. aval_karbar decides whose turn is first, and
				// either way one copy_All is spawned at this object's position.
				if (ejazeShoruBazi)
				{
					ejazeShoruBazi = false;

					mainExtra.SetActive (false);
					partabSeke.SetActive (false);
					HalateUI = false;

					zamin.SetActive (true);
					if (aval_karbar) {
						playWithEnemy = false;
						entekhabMainPlayer = mainPlayerUI;
						print ("entekhabMainPlayer---:" + entekhabMainPlayer);
						team_enemy_temp = team_enemy;
						Instantiate (copy_All, this.transform.position, copy_All.transform.rotation);

					} else {
						playWithEnemy = true;
						entekhabMainPlayer = EnemyPeydaShod;
						print ("entekhabMainPlayer---:" + entekhabMainPlayer);

						team_enemy_temp = team_enemy;
						// The real team_enemy is parked in team_enemy_temp and restored when the
						// turn swaps back. For example, myTeam "4" gives 5, and a non-numeric
						// myTeam makes int.Parse throw.
						team_enemy = int.Parse (OptionGen.myTeam) + 1;

						Instantiate (copy_All, this.transform.position, copy_All.transform.rotation);
					}
				}
					
				if (bordi || bakhti || mosaavi_kardi)
				{
					// bordi_or_bakhti makes this reward pass run once per match, even though the
					// result flags stay set on later frames.
					if (!bordi_or_bakhti) {
						nabudKardaneEnemyHA = true;
						mainExtra.SetActive (true);
						Destroy (GameObject.FindGameObjectWithTag ("copy_All"));
						bordi_or_bakhti = true;
						// The goal total adds the number currently shown in txt_ThisPlayerGoal, so
						// that text must hold a plain integer.
						OptionGen.itemOfOption_temp ["sumOf_Goal"] = OptionGen.itemOfOption_temp.Get<int> ("sumOf_Goal") + int.Parse (txt_ThisPlayerGoal.text);
						OptionGen.itemOfOption_temp ["sumOf_TedadeBazi"] = OptionGen.itemOfOption_temp.Get<int> ("sumOf_TedadeBazi") + 1;
						PlayerPrefs.SetInt ("currentValueTajrobe_ghabl_bazi", System.Convert.ToInt32 (OptionGen_in_total.currentValueTajrobe));
						if (bordi) {
							// The prize depends on match_name_request. Any name outside lig1_match
							// through lig6_match gives 0 for both geem_result_game and
							// coiin_result_game.
							switch (match_name_request) {
							case "lig1_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig1;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig1;
								break;
							case "lig2_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig2;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig2;
								break;
							case "lig3_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig3;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig3;
								break;	
							case "lig4_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig4;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig4;
								break;	
							case "lig5_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig5;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig5;
								break;	
							case "lig6_match":
								geem_result_game = btn_Handeler_in_total.jayeze_geem_lig6;
								coiin_result_game = btn_Handeler_in_total.jayeze_coiin_lig6;
								break;	

							default:							
								geem_result_game = 0;
								coiin_result_game = 0;
								break;
							}

							sandoogh_in_total.txt_coin_result_game.text = "+"+geem_result_game;
							// tajrobe_result_game grows from its current value by 15 for a win, 3
							// for a loss or 7 for a draw. The stored experience is the current
							// experience plus that total.
							tajrobe_result_game += 15;
							sandoogh_in_total.txt_tajrobe_result_game.text = "+"+tajrobe_result_game;
							sandoogh_in_total.txt_tedad_almas_shekar.text = "+"+(hadafDarvaze_almas*2);
							// The win path writes gemNumber as stored gems + prize. A later line
							// then adds 2×hadafDarvaze_almas to that written value. For example, 100
							// stored gems, a prize of 10 and 3 target gems end at 100+10+6 = 116.
							OptionGen.itemOfOption_temp ["currentValueTajrobe"] = OptionGen_in_total.currentValueTajrobe + tajrobe_result_game;
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen_in_total.gemNumber + geem_result_game;
							print ("OptionGen_in_total.gemNumber" + OptionGen_in_total.gemNumber);
							print ("Coin_result_game" + geem_result_game);

							// metrix2 accumulates coiin_result_game across matches. Only this win
							// path adds a non-zero amount, because the loss and draw paths set it
							// to 0.
							PlayerPrefs.SetInt ("metrix2", PlayerPrefs.GetInt ("metrix2") + coiin_result_game);
							sandoogh_in_total.txt_tedad_jayeze_cup.text = coiin_result_game.ToString();
							OptionGen.itemOfOption_temp ["sumOf_Win"] = OptionGen.itemOfOption_temp.Get<int> ("sumOf_Win") + 1;
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen.itemOfOption_temp.Get<int> ("gemNumber") + hadafDarvaze_almas*2;
							OptionGen_in_total.update_options_on_server ();
							sandoogh_in_total.bordi = true;
						} else if (bakhti) {
							sandoogh_in_total.bordi = false;
							geem_result_game = 0;
							sandoogh_in_total.txt_coin_result_game.text = "+"+geem_result_game;
							// On a loss, geem_result_game is 0, so stored gems become current gems
							// plus 2×hadafDarvaze_almas. For example, 100 gems and 3 target gems
							// end at 106.
							tajrobe_result_game += 3;
							sandoogh_in_total.txt_tajrobe_result_game.text = "+"+tajrobe_result_game;
							OptionGen.itemOfOption_temp ["currentValueTajrobe"] = OptionGen_in_total.currentValueTajrobe + tajrobe_result_game;
							if (OptionGen_in_total.coinNumber > 15) {
								coiin_result_game = 0;
							} else {
								coiin_result_game = 0;
							}
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen_in_total.gemNumber + geem_result_game;
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen.itemOfOption_temp.Get<int> ("gemNumber") + hadafDarvaze_almas*2;
							sandoogh_in_total.txt_tedad_almas_shekar.text = "+"+hadafDarvaze_almas;
							PlayerPrefs.SetInt ("metrix2", PlayerPrefs.GetInt ("metrix2") + coiin_result_game);
							sandoogh_in_total.txt_tedad_jayeze_cup.text = coiin_result_game.ToString();
							OptionGen.itemOfOption_temp ["sumOf_Lost"] = OptionGen.itemOfOption_temp.Get<int> ("sumOf_Lost") + 1;
							OptionGen_in_total.update_options_on_server ();

						} else if (mosaavi_kardi) {
							sandoogh_in_total.mosavi = true;
							// Integer halving of whatever geem_result_game held before, for
							// example 7 becomes 3. Stored gems then gain that half plus
							// hadafDarvaze_almas once, not doubled.
							geem_result_game = geem_result_game / 2;
							sandoogh_in_total.txt_coin_result_game.text = "+"+geem_result_game;
							tajrobe_result_game += 7;
							sandoogh_in_total.txt_tajrobe_result_game.text = "+"+tajrobe_result_game;
							OptionGen.itemOfOption_temp ["currentValueTajrobe"] = OptionGen_in_total.currentValueTajrobe + tajrobe_result_game;
							coiin_result_game = 0;
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen_in_total.gemNumber + geem_result_game;
							OptionGen.itemOfOption_temp ["gemNumber"] = OptionGen.itemOfOption_temp.Get<int> ("gemNumber") + hadafDarvaze_almas;

							sandoogh_in_total.txt_tedad_almas_shekar.text = "+"+hadafDarvaze_almas;
							PlayerPrefs.SetInt ("metrix2", PlayerPrefs.GetInt ("metrix2") + coiin_result_game);
							sandoogh_in_total.txt_tedad_jayeze_cup.text = coiin_result_game.ToString ();
							OptionGen.itemOfOption_temp ["sumOf_Equal"] = OptionGen.itemOfOption_temp.Get<int> ("sumOf_Equal") + 1;
							OptionGen_in_total.update_options_on_server ();
						}

						// Outside tutorial mode the end-game panel coroutine runs; in tutorial
						// mode ruzname_show is called instead.
						if (!hTamrini) {
							StartCoroutine ("show_end_game_panel");
						} else {
							
							btn_Handeler_in_total.ruzname_show ();
						}

						int coin_result_game_int = System.Convert.ToInt32 (OptionGen_in_total.coinNumber);
						int geem_result_game_int = System.Convert.ToInt32 (OptionGen_in_total.gemNumber);
						int tajrobeGame = System.Convert.ToInt32 (OptionGen_in_total.currentValueTajrobe / 100 + 1);
						int avator = OptionGen_in_total.myAvator_current;
						if (avator == -1) {
							avator = 99;
						}
						// Packs team and avatar into one number as team×100 + avatar, with no
						// avatar (−1) mapped to 99. For example, team 3 and avatar 7 give 307, and
						// team 3 with no avatar gives 399.
						int avator_and_team = int.Parse (OptionGen.myTeam) * 100 + avator;
						print ("avator_and_team::" + avator_and_team);

						// Saves the final score texts before the result post. bazi_is_end then
						// stops the sync block from starting any further replay.
						PlayerPrefs.SetInt ("tedadGoal1", int.Parse (txt_ThisPlayerGoal.text));
						PlayerPrefs.SetInt ("tedadGoal2", int.Parse (txt_OtherPlayerGoal.text));

						group_mgr_in_total.start_Post_addOnlineResult();
						bazi_is_end = true;

					}
				}
				// Comparing against tedadGoalZade_show makes each goal count handled once.
				// Range(1, 7) yields 1 to 6, so the goal dialog opens on 2, 4 or 6, which is half
				// the time.
				if (tedadGoalZade > tedadGoalZade_show) {
					tedadGoalZade_show = tedadGoalZade;
					colider_tuye_darvaze_Script.daghighan_alan_goal_shod = false;
					print ("goal-------------------------------------mohite match maching");
					if (!playWithEnemy) {
						random_show_show_dialog_goal_shodan = UnityEngine.Random.Range(1, 7);
						if (random_show_show_dialog_goal_shodan % 2 == 0) {
							StartCoroutine ("show_Panel_dialog_goal_shodan", tedadGoalZade);
						}
						txt_ThisPlayerGoal.text = tedadGoal_karbar.ToString ();
						if (this_goal_nashodan)
						{
							StartCoroutine("payam_hEsi_Gen", "karbar_this_goal_shodan");
						}
					} else {
						txt_OtherPlayerGoal.text = tedadGoal_ES.ToString ();
						if (this_goal_nashodan)
						{
							StartCoroutine("payam_hEsi_Gen", "ES_this_goal_shodan");
						}
					}

					if (!playWithEnemy) {
						// This uses the finished-round count without −1 because the count rises
						// only when the round closes. For example, in the first round the count is
						// 0, so light 0 turns green and the close later finds the same index as (1
						// − 1) % 3.
						this_goal_img [randFisnish_karbar % 3].sprite = green_light;
					} else {
						other_goal_img [randFisnish_ES % 3].sprite = green_light;
					}

					// At most one celebration item is spent per goal, the first that is enabled
					// and in stock in the order gun, gitar, tratcor, f14, cr7. Its masraf slot is
					// the matching shodiha_arr value minus 1.
					if (!playWithEnemy && !halate_marhaleii) {
						if (total_shodi_gun && OptionGen.itemOfOption_temp.Get<int> ("shodi_gun") > 0) {
							OptionGen.itemOfOption_temp ["shodi_gun"] = OptionGen.itemOfOption_temp.Get<int> ("shodi_gun") - 1;
							OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[7]-1] = OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[7]-1] - 1;
							print("total_shodi_gun--------------------------" + total_shodi_gun);
						}else if (total_shodi_gitar && OptionGen.itemOfOption_temp.Get<int> ("shodi_gitar") > 0) {
							OptionGen.itemOfOption_temp ["shodi_gitar"] = OptionGen.itemOfOption_temp.Get<int> ("shodi_gitar") - 1;
							OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[8]-1] = OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[8]-1] - 1;
						}else if (total_shodi_tratcor && OptionGen.itemOfOption_temp.Get<int> ("shodi_tratcor") > 0) {
							OptionGen.itemOfOption_temp ["shodi_tratcor"] = OptionGen.itemOfOption_temp.Get<int> ("shodi_tratcor") - 1;
							OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[9]-1] = OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[9]-1] - 1;

						}else if (total_shadi_f14 && OptionGen.itemOfOption_temp.Get<int> ("shodi_f14") > 0) {
							OptionGen.itemOfOption_temp ["shodi_f14"] = OptionGen.itemOfOption_temp.Get<int> ("shodi_f14") - 1;
							OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[10]-1] = OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[10]-1] - 1;
							print("total_shadi_f14--------------------------" + total_shadi_f14);
						}else if (total_shodi_cr7 && OptionGen.itemOfOption_temp.Get<int> ("shodi_cr7") > 0) {
							OptionGen.itemOfOption_temp ["shodi_cr7"] = OptionGen.itemOfOption_temp.Get<int> ("shodi_cr7") - 1;
							OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[6]-1] = OptionGen_in_total.options_value_masraf [sandoogh_in_total.shodiha_arr[6]-1] - 1;
							print("total_shodi_cr7--------------------------" + total_shodi_cr7);
						}

						if (total_Ball_atashi && OptionGen.itemOfOption_temp.Get<int> ("Ball_atashi") > 0) {
							OptionGen.itemOfOption_temp ["Ball_atashi"] = OptionGen.itemOfOption_temp.Get<int> ("Ball_atashi") - 1;
							OptionGen_in_total.options_value_masraf [18] = OptionGen_in_total.options_value_masraf [18] - 1;
							OptionGen_in_total.update_options_on_server ();
						}

					}

					// The options are pushed to the server on every goal, whether or not an item
					// was spent.
					OptionGen_in_total.update_options_on_server ();
					send_game_event = true;
                }
                // The tutorial ends once this side finishes a round with raandCounter at 2 or
                // more. A higher score counts as a win and anything else as a draw, so this path
                // never sets bakhti.
                if (hTamrini && this_raand_finish && raandCounter >= (2) && !End_game)
                {
                    print("hTamrini  finishh");

                    GameAnalytics.NewDesignEvent("tutorial:step9_EndMorabi");

                    this_khordan_zamin = false;
					other_khordan_zamin = false;
					this_goal_nashodan2 = false;
					this_EtmamShadiGoal = false;
					other_EtmamShadiGoal = false;
					this_raand_finish = false;
					other_raand_finish = false;
					Panel_montazer_sync_ba_harif.SetActive (false);

					if (int.Parse (txt_ThisPlayerGoal.text) > int.Parse (txt_OtherPlayerGoal.text)) {
						print ("this winers");
						if (ejaze_soundPlay)
						{
							clip_number = 1;
							ejaze_soundPlay = false;
							
							StartCoroutine("sound_play");
						}
						
						bakhti = false;
						bordi = true;
						sandoogh_in_total.mosavi = false;
						mosaavi_kardi = false;


					} else {
						winners.Add ("");
						bakhti = false;
						bordi = false;
						sandoogh_in_total.mosavi = true;
						mosaavi_kardi = true;

					}
					End_game = true;
					End_game_for_not_exit_panel = true;
				}

			// Play continues while rounds remain, the scores are tied, or the two sides have
			// finished different numbers of rounds. For example, with tedad_raand_bazi 10,
			// raandCounter 10 and a 3–3 score, another round starts.
			if (this_raand_finish && other_raand_finish) {

				if (raandCounter < OptionGen_in_total.tedad_raand_bazi || tedadGoal_karbar == tedadGoal_ES || randFisnish_karbar != randFisnish_ES) {
					if (!bazi_is_end) {
						print ("sync------------------------------------");
						Panel_montazer_sync_ba_harif.SetActive (false);
                        // Re-arms the round close at the top of Update for the next round.
                        ejaze_randFinish = true;

						this_khordan_zamin = false;
						other_khordan_zamin = false;
						this_goal_nashodan2 = false;
						this_EtmamShadiGoal = false;
						other_EtmamShadiGoal = false;
						this_raand_finish = false;
						other_raand_finish = false;


						print ("raandCounter--------------------------" + raandCounter);



						if (int.Parse (txt_ThisPlayerGoal.text) > int.Parse (txt_OtherPlayerGoal.text)) {
							maxGoal_beine_thispalayer_other = int.Parse (txt_ThisPlayerGoal.text);
						} else {
							maxGoal_beine_thispalayer_other = int.Parse (txt_OtherPlayerGoal.text);
						}
						// darajeSakhtiTarkib is set to the higher of the two scores plus one. For
						// example, a 2–4 score gives 5.
						darajeSakhtiTarkib = maxGoal_beine_thispalayer_other + 1;

						print ("reply_game............************............");
					
						// Each replay hands the turn to the other side, restoring or parking
						// team_enemy the same way the match start does.
						if (bazi_dar_hEsi) {
							if (playWithEnemy) {
								playWithEnemy = false;
								entekhabMainPlayer = mainPlayerUI;
								print ("mainPlayerUI---:" + mainPlayerUI);
								print ("entekhabMainPlayer---:" + entekhabMainPlayer);
								team_enemy = team_enemy_temp;
							} else {
								playWithEnemy = true;
								entekhabMainPlayer = EnemyPeydaShod;
								print ("entekhabMainPlayer---:" + entekhabMainPlayer);

								team_enemy_temp = team_enemy;

								team_enemy = int.Parse (OptionGen.myTeam) + 1;
							}
							R_AkharHarkat = false;


							raandCounter++;
							// Lights reset when the new counter minus one is a multiple of
							// tedad_raand_bazi. For example, with 10, moving to 11 resets lights 0
							// to 4 on both sides.
							if (((raandCounter - 1) % OptionGen_in_total.tedad_raand_bazi) == 0) {
								for (int i = 0; i < (OptionGen_in_total.tedad_raand_bazi / 2); i++) {
									this_goal_img [i].sprite = gray_light;
									other_goal_img [i].sprite = gray_light;

								}
							}

							Replay_Game ();
							StartCoroutine ("timer_raand");
						} else if (hTamrini) {
							print ("hTamrini  Replay_Game");
							print ("hTamrini  OptionGen_in_total.tedad_raand_bazi" + OptionGen_in_total.tedad_raand_bazi);
							print ("hTamrini  OptionGen_in_total.raandCounter" + raandCounter);
							raandCounter++;
							Replay_Game ();
						}
						
					}
				}
				// The replay block above clears both finish flags, so this check passes only on a
				// frame where that block did not run. Two examples: 10 of 10 rounds played with a
				// 3–2 score and equal round counts, or bazi_is_end already set.
				if (this_raand_finish && other_raand_finish && (raandCounter >= OptionGen_in_total.tedad_raand_bazi || tedadGoal_karbar != tedadGoal_ES) && (randFisnish_karbar == randFisnish_ES) && !End_game) {
					this_khordan_zamin = false;
					other_khordan_zamin = false;
					this_goal_nashodan2 = false;
					this_EtmamShadiGoal = false;
					other_EtmamShadiGoal = false;
					this_raand_finish = false;
					other_raand_finish = false;
					Panel_montazer_sync_ba_harif.SetActive (false);



					// A loss adds other_userId to winners and a draw adds an empty string, while a
					// win adds nothing. The result flags are set only when bazi_dar_hEsi or
					// hTamrini holds, except in the draw case.
					if (int.Parse (txt_ThisPlayerGoal.text) > int.Parse (txt_OtherPlayerGoal.text)) {
						print ("this winers");
						if (bazi_dar_hEsi || hTamrini) {
							
							if (ejaze_soundPlay)
							{
								clip_number = 1;
								ejaze_soundPlay = false;
								
								StartCoroutine("sound_play");
							}
							
							bakhti = false;
							bordi = true;
							sandoogh_in_total.mosavi = false;
							mosaavi_kardi = false;
						}

					} else if (int.Parse (txt_ThisPlayerGoal.text) < int.Parse (txt_OtherPlayerGoal.text)) {
						print ("other winers");
						winners.Add (other_userId);
						if (bazi_dar_hEsi || hTamrini) {
							
							if (ejaze_soundPlay)
							{
								clip_number = 1;
								ejaze_soundPlay = false;
								StartCoroutine("sound_play");
							}
							bakhti = true;
							bordi = false;
							sandoogh_in_total.mosavi = false;
							mosaavi_kardi = false;
						}

					} else {
					winners.Add ("");
						bakhti = false;
						bordi = false;
						sandoogh_in_total.mosavi = true;
						mosaavi_kardi = true;
					}
					End_game = true;
					End_game_for_not_exit_panel = true;



				}
			}
			}
			else
			{
			// Offline goals show tedadGoalZade_show directly and raise darajeSakhtiTarkib by one
			// per goal. lig_counter is goals / 4 + 1, so 9 goals give 3.
			if (tedadGoalZade > tedadGoalZade_show) {
				random_show_show_dialog_goal_shodan = UnityEngine.Random.Range(1, 7);
				if (random_show_show_dialog_goal_shodan % 2 == 0) {
					StartCoroutine ("show_Panel_dialog_goal_shodan", tedadGoalZade);
				}

				tedadGoalZade_show = tedadGoalZade;
				print ("send goal to raghib");
				colider_tuye_darvaze_Script.daghighan_alan_goal_shod = false;
				print ("goal-------------------------------------mohite match maching");
				txt_ThisPlayerGoal.text = tedadGoalZade_show.ToString ();
				darajeSakhtiTarkib++;
				lig_counter = tedadGoalZade_show / 4 + 1;
			}

			// Offline play has no opponent turns, so only half of tedad_raand_bazi rounds are
			// played. With 10, it replays while the counter, from 1, is under 5 and ends once it
			// reaches 5.
			if (this_raand_finish  && raandCounter < OptionGen_in_total.tedad_raand_bazi / 2) {
				this_raand_finish = false;
				ejaze_randFinish = true;
				raandCounter ++;
				StartCoroutine ("timer_raand");
				btn_Handeler_in_total.Panel_coin_gem_onTop.SetActive (false);
				Replay_Game ();
			}

			// Shows the offline result with the opponent's score always written as 0, for example
			// "4 - 0".
			if (this_raand_finish && raandCounter >= (OptionGen_in_total.tedad_raand_bazi / 2) && !End_game) {

					End_game = true;
					End_game_for_not_exit_panel = true;
				Panel_montazer_sync_ba_harif.SetActive (false);



				txt_thisGoal_offline.text = txt_ThisPlayerGoal.text + " - 0";
				Panel_offline_result.SetActive (true);
			}
			}
		}
	}

	public void onSendEvent()
	{

	}
	
	/// <summary>
	/// Outside tutorial mode, the search starts only when sumOf_TedadeBazi is above −1. Tutorial
	/// mode clears bazi_is_end and runs halet_tamrini_match instead.
	/// </summary>
	public void realtimeConnect()
	{
		
		if (!hTamrini) {
			if (OptionGen_in_total.sumOf_TedadeBazi > -1) {
				StartCoroutine ("play_in_hEsi");
				
			}

	
		} else {
			bazi_is_end = false;
			StartCoroutine ("halet_tamrini_match");
		}
	}

	private IEnumerator play_in_hEsi()
	{
		sound_ui_bg.SetActive (false);
		Panel_Main_Scene.SetActive (false);
		StartCoroutine ("instantiate_panel_vs");
		End_game_for_not_exit_panel = false;
		End_game = false;
		bazi_is_end = false;
		match_found = 0;
		sound_search_matching.SetActive (true);
		panel_vs.gameObject.SetActive (true);
		StartCoroutine ("show_motion_avator_in_vsPanel");
		// The cup count is read through its string form and clamped so a negative value is sent as
		// 0.
		MyCup = int.Parse (OptionGen_in_total.cupNmber.ToString());
		if (MyCup < 0) {
			MyCup = 0;
		}
		lig_counter_send = lig_counter;
		halet_hava_send = 10;

		// Both arguments are ints, so the int overload of Random.Range returns 3 to 7. The search
		// wait is therefore 3 to 7 whole seconds.
		float random_time_finding_match = UnityEngine.Random.Range(3, 8);
		yield return new WaitForSeconds(random_time_finding_match);
		match_found = 2;
		sound_search_matching.SetActive (false);
		btn_Handeler_in_total.Panel_coin_gem_onTop.SetActive (false);

        sound_find_enemy.SetActive (true);

		bazi_dar_hEsi = true;
		
			halet_esi_match ();

    }

    /// <summary>
    /// Stops the Backtory realtime service.
    /// </summary>
    public void realtimeDisconnect(){
		BacktoryClient.StopRealtimeService();
	}
	
	public void requestMatch() {

	}
	
	private void setupRealtimeGame(BacktoryMatch match){
		

	}

	public void joinGame()
	{
	}

	//returns json settings
	private JsonSerializerSettings JsonnetSetting()
	{
		// Builds Newtonsoft settings that ignore unknown and null members, include default values,
		// and use camelCase property names.
		return new JsonSerializerSettings() {
			MissingMemberHandling = MissingMemberHandling.Ignore,
			NullValueHandling = NullValueHandling.Ignore,
			DefaultValueHandling = DefaultValueHandling.Include,
			ContractResolver = new CamelCasePropertyNamesContractResolver { },
		};
	}

	public void sendEvent()
	{

	}

	public void sendMatchResult()
	{

	}

	public void leaveGame()
	{
	}












	/// <summary>
	/// The round label shows the next round number out of half of tedad_raand_bazi, from whichever
	/// side now plays. For example, 2 finished rounds with 10 gives "3/5".
	/// </summary>
	public void Replay_Game()
	{
		img_for_reload_scnce.gameObject.SetActive (true);
		print ("randFisnish_karbar  "+ randFisnish_karbar);
		if (!playWithEnemy) {
			txt_raandCounter.text = (randFisnish_karbar+1).ToString() + "/" + (OptionGen_in_total.tedad_raand_bazi / 2).ToString();
		} else {
			txt_raandCounter.text = (randFisnish_ES+1).ToString() + "/" + (OptionGen_in_total.tedad_raand_bazi / 2).ToString();
		}

		nabudKardaneEnemyHA = true;
			print ("reply_game.....22222222222222************............");
		Destroy (GameObject.FindGameObjectWithTag ("copy_All"));
		print ("destroy............************............");
		StartCoroutine ("Instantiate_copyall");
		print ("StartCoroutine (\"Instantiate_copyall\");............************............");
	}
	/// <summary>
	/// The new copy_All is spawned one second after Replay_Game destroys the old one, and
	/// img_for_reload_scnce stays visible until then. Destroy takes effect at the end of a frame,
	/// so the old copy is gone before the new one appears.
	/// </summary>
	IEnumerator Instantiate_copyall()
	{
		print ("Instantiate_copyall.....333************............");
		yield return new WaitForSeconds (1);
		print ("Instantiate_copyall.....run...4444*********............");
		Instantiate (copy_All, gameObject.transform.position, copy_All.transform.rotation);
		img_for_reload_scnce.gameObject.SetActive (false);


		print ("Instantiate_copyall.....5555************............");
	}



	/// <summary>
	/// Starts an offline match with a fixed loadout. Among the flags set here, only victory1,
	/// drible_sade, jump_poshtak and Ball_enfejar_ghoal_shodan are on, and the separ count is −1.
	/// Setting ejaze_bazi_offline sends later Update frames to the offline branch, and one copy_All
	/// is spawned.
	/// </summary>
	public void bazi_offline()
	{
		Panel_offline_result.SetActive (false);
		panel_vs.SetActive (false);
		sound_search_matching.SetActive (false);
		btn_Handeler_in_total.Panel_wait_for_action.SetActive (false);

		total_shodi_victory1 = true;
		total_shodi_victory2 = false;
		total_shodi_victory3 = false;
		total_shodi_victory4 = false;
		total_shodi_victory5 = false;
		total_shodi_victory6 = false;

		total_drible_sade_bezan = true;
		total_shoot_sade_bezan = false;
		total_jump_poshtak_bezan = true;
		total_shodi_cr7 = false;
		total_shoot_bargardoon_bezan = false;
		total_tedad_separ_sade = -1;
		doodza_makan = 0;

		total_Ball_atashi = false;
		total_Ball_enfejar_ghoal_shodan = true;
		roghan_makan = 0;
		total_dirble_zeidani_bezan = false;
		total_Separ_ghodrati_badan = false;
		total_shodi_gun = false;
		total_shoot_acrobat_bezan = false;
		enfejari_makan = 0;
		goaler_gij = false;
		jadoogar1 = 0;
		leyzer1 = false;
		total_shodi_gitar = false;
		masti = false;
		kalagh = false;
		barghe_varzeshgah = false;
		total_shodi_tratcor = false;
		total_shadi_f14 = false;
		jadoogar2 = 0;
		ghoflGoaler = 0;
		ghoflGoaler_esm = false;
		zaribZedSepar = false;

		sound_ui_bg.SetActive (false);


		ejaze_bazi_offline = true;
		shomaresh_az_sefr ();
		StartCoroutine ("timer_raand");
		HalateUI = false;

		mainExtra.SetActive(false);


		zamin.SetActive (true);
		Panel_Main_Scene.SetActive (false);
		btn_Handeler_in_total.Panel_coin_gem_onTop.SetActive (false);
		Instantiate (copy_All, this.transform.position, copy_All.transform.rotation);

		Panel_Game.SetActive (true);

		panel_check_net.SetActive (false);
	}

}
