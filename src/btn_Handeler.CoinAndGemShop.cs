/*
 * Animates the coin and gem counters shown by optionGen_in_btnHandler and applies fixed or
 * passed-in coin and gem rewards. Each public starter reads the stored count from
 * OptionGen.itemOfOption_temp and subtracts the amount. It then launches a coroutine that triggers
 * one to six effect objects, waits, and rewrites the counter text in steps back up to the stored
 * value. The reward methods start their animation first, then add to the stored count and call
 * update_options_on_server, so the display catches up afterwards. The decrease coroutines count
 * the text downward and set a scaling flag on the counter background while they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Backtory.Core;
using Backtory.Core.ApiClient;
using Backtory.Core.Authentication;
using Backtory.Core.BaseModel;
using Backtory.Core.Exceptions;
using Backtory.Core.Network;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

public partial class btn_Handeler : MonoBehaviour
{
  /// <summary>
  /// Public arrays are serialized, so these lengths are only defaults; sizes set in the Inspector
  /// replace them.
  /// </summary>
  public GameObject[] animateCoin = new GameObject[7];
  public GameObject[] animateGem = new GameObject[3];
  public GameObject[] animateHeart = new GameObject[5];
  /// <summary>
  /// Gate for the reward sound: the reward methods start sound_play only while this is true, and
  /// they clear it as they start it.
  /// </summary>
  public bool ejaze_soundPlay = true;
  public int coin_for_CreateGRP = 100;
  public int vorodi_chalesh_uzi = 10;
  private string topicName = "bazaar_2019";
  private int coin_for_adi = 5;
  private int coin_for_kamyab = 25;
  private int coin_for_legn = 33;
  private int almas_for_adi = 5;
  private int almas_for_kamyab = 25;
  private int almas_for_legn = 33;
  private float almas_for_kharid_Separ_sade1 = 0.9f;
  private float almas_for_kharid_Separ_ghodrati1 = 1.5f;
  private float almas_for_kharid_darvazeban_gij = 1.3f;
  private float almas_for_kharid_darvazeban_hang = 0.7f;
  private float almas_for_kharid_Ball_atashi = 0.2f;
  private float almas_for_kharid_dirble_zeidani = 0.3f;
  private float almas_for_kharid_shoot_bargardoon = 0.2f;
  private float almas_for_kharid_shoot_acrobat = 0.2f;
  private float almas_for_kharid_narenjak_doodza1 = 0.4f;
  private float almas_for_kharid_roghan_dar_masir = 0.3f;
  private float almas_for_kharid_narenjak_enfejari1 = 0.5f;
  private float almas_for_kharid_jadoogar1 = 1.3f;
  private float almas_for_kharid_laser1 = 0.2f;
  private float almas_for_kharid_chizkhor_kardan_bazikon = 0.3f;
  private float almas_for_kharid_parandeye_shytoon = 0.3f;
  private float almas_for_kharid_ghate_barghe_varzeshga = 0.2f;
  private float almas_for_kharid_jadoogar2 = 0.2f;
  private float almas_for_kharid_zarib_zed_separ2 = 0.9f;
  private float almas_for_kharid_shodi_gun = 0.3f;
  private float almas_for_kharid_shodi_gitar = 0.7f;
  private float almas_for_kharid_shodi_tratcor = 0.5f;
  private float almas_for_kharid_shodi_f14 = 0.4f;
  private float almas_for_kharid_shodi_cr7 = 0.3f;
  private float almas_for_kharid_shodi_adi1 = 0.1f;
  private float almas_for_kharid_shodi_adi2 = 0.1f;
  private float almas_for_kharid_shodi_adi3 = 0.1f;
  private float almas_for_kharid_shodi_adi4 = 0.2f;
  private float almas_for_kharid_shodi_adi5 = 0.2f;
  private float almas_for_kharid_shodi_adi6 = 0.2f;
  private float almas_for_kharid_avator1 = 0.2f;
  private float almas_for_kharid_avator2 = 0.3f;
  private float almas_for_kharid_avator3 = 0.5f;
  private float almas_for_kharid_avator4 = 0.5f;
  private float almas_for_kharid_avator5 = 0.7f;
  private float almas_for_kharid_avator6 = 0.7f;
  private float almas_for_kharid_avator7 = 0.9f;
  private float almas_for_kharid_avator8 = 0.9f;
  private float almas_for_kharid_avator9 = 1f;
  private float almas_for_kharid_avator10 = 1.1f;
  private float almas_for_kharid_avator11 = 1.1f;
  private float almas_for_kharid_bazikon1 = 1.7f;
  private float almas_for_kharid_bazikon2 = 2.5f;
  private float almas_for_kharid_bazikon3 = 3.1f;
  private float almas_for_kharid_bazikonGirl1 = 3.7f;
  /// <summary>
  /// These three are public, so Inspector values can override them, unlike the private entries
  /// around them.
  /// </summary>
  public float coin_for_kharid_Separ_sade1 = 1.5f;
  public float coin_for_kharid_Separ_ghodrati1 = 2f;
  public float coin_for_kharid_darvazeban_hang = 2.5f;
  private float coin_for_kharid_narenjak_doodza1 = 1f;
  private float coin_for_kharid_roghan_dar_masir = 1f;
  private float coin_for_kharid_narenjak_enfejari1 = 1.2f;
  private float coin_for_kharid_jadoogar1 = 1.2f;
  private float coin_for_kharid_laser1 = 0.8f;
  private float coin_for_kharid_chizkhor_kardan_bazikon = 0.8f;
  private float coin_for_kharid_parandeye_shytoon = 0.6f;
  private float coin_for_kharid_ghate_barghe_varzeshga = 0.6f;
  private float coin_for_kharid_jadoogar2 = 0.6f;
  private float coin_for_kharid_zarib_zed_separ2 = 1.5f;
  private float coin_for_kharid_shodi_gun = 0.5f;
  private float coin_for_kharid_shodi_gitar = 1.5f;
  private float coin_for_kharid_shodi_tratcor = 1f;
  private float coin_for_kharid_shodi_f14 = 1f;
  private float coin_for_kharid_shodi_cr7 = 0.4f;
  public Sprite[] btn_halat = new Sprite[2];
  /// <summary>
  /// Three public six-entry tables indexed by the suffix 1 to 6, each growing with the suffix; for
  /// example, jayeze_geem rises from 4 to 1700.
  /// </summary>
  public int jayeze_geem_lig1 = 4;
  public int jayeze_geem_lig2 = 17;
  public int jayeze_geem_lig3 = 85;
  public int jayeze_geem_lig4 = 340;
  public int jayeze_geem_lig5 = 850;
  public int jayeze_geem_lig6 = 1700;
  public int jayeze_coiin_lig1 = 1;
  public int jayeze_coiin_lig2 = 4;
  public int jayeze_coiin_lig3 = 20;
  public int jayeze_coiin_lig4 = 80;
  public int jayeze_coiin_lig5 = 250;
  public int jayeze_coiin_lig6 = 500;
  public int vorood_num_geem_lig1 = 2;
  public int vorood_num_geem_lig2 = 10;
  public int vorood_num_geem_lig3 = 50;
  public int vorood_num_geem_lig4 = 200;
  public int vorood_num_geem_lig5 = 500;
  public int vorood_num_geem_lig6 = 1000;
  /// <summary>
  /// scale1 is 20 percent larger than scale_default on both axes.
  /// </summary>
  private Vector2 scale1 = new Vector2(1.2f, 1.2f);
  private Vector2 scale_default = new Vector2(1f, 1f);

  /// <summary>
  /// Counts the coin text from coin to coin + value in 105 steps 0.1 s apart after a 1 s pause,
  /// about 11.5 s in all; with value 210, part is 2 and the text reads coin+2, coin+4, up to
  /// coin+210.
  /// </summary>
  public IEnumerator animateCoinsText_new2_shop_pack3(long coin, long value)
  {
    img_loc1_pack3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc2_pack3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc3_pack3_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    // Each shown amount is (i + 1) * part truncated toward zero, so small values repeat numbers;
    // for example, value 50 gives part of about 0.476, and the first two steps both add 0.
    float part = value / 105f;
    // This wait follows Time.timeScale, while the step waits use WaitForSecondsRealtime, so a
    // timeScale of 0 stalls only this first delay.
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 105; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  /// <summary>
  /// The start value is the stored count minus the pack amount, so the count ends on the stored
  /// value when part divides evenly; for example, stored 1270 and tedad_coin 270 start at 1000 and
  /// rise by 2 per step over 135 steps to 1270.
  /// </summary>
  public void kharid_shop_coin_pack4(int tedad_coin)
  {
    StartCoroutine(animateCoinsText_new2_shop_pack4(
      OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
  }
  /// <summary>
  /// Same scheme as pack3 with four effect objects and 135 steps, about 14.5 s in total.
  /// </summary>
  public IEnumerator animateCoinsText_new2_shop_pack4(long coin, long value)
  {
    img_loc1_pack4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc2_pack4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc3_pack4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc4_pack4_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    float part = value / 135f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 135; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  
  public void kharid_shop_coin_pack5(int tedad_coin)
  {
    StartCoroutine(animateCoinsText_new2_shop_pack5(
      OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
  }
  /// <summary>
  /// Five effect objects and 155 steps, about 16.5 s.
  /// </summary>
  public IEnumerator animateCoinsText_new2_shop_pack5(long coin, long value)
  {
    img_loc1_pack5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc2_pack5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc3_pack5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc4_pack5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc5_pack5_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    float part = value / 155f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 155; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }

  public void kharid_shop_coin_pack6(int tedad_coin)
  {
    StartCoroutine(animateCoinsText_new2_shop_pack6(
      OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
  }
  /// <summary>
  /// Six effect objects and 190 steps, about 20 s.
  /// </summary>
  public IEnumerator animateCoinsText_new2_shop_pack6(long coin, long value)
  {
    img_loc1_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc2_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc3_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc4_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc5_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    img_loc6_pack6_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    float part = value / 190f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 190; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }

  public void kharid_shop_coin_packOffer(int tedad_coin)
  {
    StartCoroutine(animateCoinsText_new2_shop_packOffer(
      OptionGen.itemOfOption_temp.Get<int>("coinNumber") - tedad_coin, tedad_coin));
  }
  /// <summary>
  /// Picks how many effect objects to trigger from value, then counts over 190 steps like pack6.
  /// </summary>
  public IEnumerator animateCoinsText_new2_shop_packOffer(long coin, long value)
  {
    // Thresholds are tested from the highest down and only the first match runs: 8000 or more
    // triggers six, 4000 five, 2000 four, 1000 three and 500 two, and anything lower, including
    // zero or negative, triggers one; for example, 2500 triggers locations 1 to 4.
    if (value >= 8000) {
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc2_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc3_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc4_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc5_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc6_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    } else if (value >= 4000){
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc2_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc3_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc4_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc5_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    } else if (value >= 2000) {
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc2_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc3_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc4_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    } else if (value >= 1000) {
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc2_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc3_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    } else if (value >= 500) {
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
      img_loc2_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    } else {
      img_loc1_packOffer_coin.GetComponent<tolid_delkhah_coin>().tolidCoin();
    }
    float part = value / 190f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 190; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  
  /// <summary>
  /// Faster count with no effect objects: 20 steps 0.03 s apart after a 1.5 s pause, about 2.1 s;
  /// value 100 moves 5 per step.
  /// </summary>
  public IEnumerator animateCoinsText_new2(long coin, long value)
  {
    float part = value / 20f;
    yield return new WaitForSeconds(1.5f);
    for (int i = 0; i < 20; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin + a).ToString();
      yield return new WaitForSecondsRealtime(0.03f);
    }
  }

  /// <summary>
  /// The gem starters mirror the coin ones: the stored gemNumber minus the amount becomes the
  /// starting display, so the stored count must already include the amount.
  /// </summary>
  public void kharid_shop_gem_btn1(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_gem_btn1(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// One effect object and 35 steps of 0.1 s after a 1 s pause, about 4.5 s; value 70 adds 2 per
  /// step.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_gem_btn1(long gem, long value)
  {
    img_loc1_btn1_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 35f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 35; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }

  public void kharid_shop_gem_btn2(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_btn2(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// Two effect objects and 45 steps, about 5.5 s.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_btn2(long gem, long value)
  {
    img_loc1_btn2_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc2_btn2_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 45f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 45; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  public void kharid_shop_gem_btn3(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_btn3(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// Three effect objects and 60 steps, about 7 s.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_btn3(long gem, long value)
  {
    img_loc1_btn3_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc2_btn3_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc3_btn3_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 60f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 60; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  public void kharid_shop_gem_btn4(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_btn4(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// Four effect objects and 80 steps, about 9 s.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_btn4(long gem, long value)
  {
    img_loc1_btn4_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc2_btn4_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc3_btn4_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc4_btn4_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 80f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 80; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  public void kharid_shop_gem_btn5(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_btn5(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// Five effect objects and 100 steps, about 11 s; value 100 adds exactly 1 per step.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_btn5(long gem, long value)
  {
    img_loc1_btn5_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc2_btn5_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc3_btn5_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc4_btn5_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc5_btn5_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 100f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 100; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }

  public void kharid_shop_gem_btn6(int tedad_gem)
  {
    StartCoroutine(animategemsText_new2_shop_btn6(
      OptionGen.itemOfOption_temp.Get<int>("gemNumber") - tedad_gem, tedad_gem));
  }
  /// <summary>
  /// Six effect objects and 120 steps, about 13 s.
  /// </summary>
  public IEnumerator animategemsText_new2_shop_btn6(long gem, long value)
  {
    img_loc1_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc2_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc3_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc4_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc5_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    img_loc6_btn6_gem.GetComponent<tolid_delkhah_gem>().tolidGem();
    float part = value / 120f;
    yield return new WaitForSeconds(1f);
    for (int i = 0; i < 120; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.1f);
    }
  }
  
  /// <summary>
  /// Counts the coin text down from coin to coin - value in 20 steps 0.03 s apart; for example,
  /// value 40 shows coin-2, coin-4, down to coin-40.
  /// </summary>
  public IEnumerator animateCoinsText_kahesh(long coin, int value)
  {
    float part = value / 20f;
    yield return new WaitForSeconds(1f);
    // The motion object is activated before counting and stays active when the count ends.
    motion_harkat_coin_kahesh.SetActive(true);
    // ejzeScale stays true for the whole count and is reset only after the loop, so stopping the
    // coroutine early leaves it true.
    bg_coin.GetComponent<motion_zaraban_ui>().ejzeScale = true;
    for (int i = 0; i < 20; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_coin.text = (coin - a).ToString();
      yield return new WaitForSecondsRealtime(0.03f);
    }

    bg_coin.GetComponent<motion_zaraban_ui>().ejzeScale = false;
  }

  /// <summary>
  /// Adds value to the gem text over 20 steps after a 1.5 s pause, then holds one more second, so a
  /// caller yielding on it waits about 3.1 s.
  /// </summary>
  public IEnumerator animateGemsText_new(int gem, int value)
  {
    float part = value / 20f;
    yield return new WaitForSeconds(1.5f);
    for (int i = 0; i < 20; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (gem + a).ToString();
      yield return new WaitForSecondsRealtime(0.03f);
    }
    yield return new WaitForSeconds(1);
  }
  
  /// <summary>
  /// Does not write the gem text itself: it stores value under the animateGems preference, calls
  /// run_animation_coin_almas_heart, then waits one second.
  /// </summary>
  public IEnumerator animateGemsText(int gem, int value)
  {
    PlayerPrefs.SetInt("animateGems",value);
    run_animation_coin_almas_heart();
    yield return new WaitForSeconds(1);
  }
  
  /// <summary>
  /// Counts the gem text down; the parameter named coin holds the starting gem count, and bg_almas
  /// keeps ejzeScale true only while the count runs.
  /// </summary>
  public IEnumerator animateGemsText_kahesh(long coin, int value)
  {
    float part = value / 20f;
    yield return new WaitForSeconds(1f);
    bg_almas.GetComponent<motion_zaraban_ui>().ejzeScale = true;
    for (int i = 0; i < 20; i++)
    {
      int a = (int) ((i + 1) * part);
      optionGen_in_btnHandler.txt_gem.text = (coin - a).ToString();
      yield return new WaitForSecondsRealtime(0.03f);
    }

    bg_almas.GetComponent<motion_zaraban_ui>().ejzeScale = false;
  }

  /// <summary>
  /// Grants coins only when the timer_on preference is exactly the string false; a missing key
  /// reads as an empty string, so nothing is granted then.
  /// </summary>
  public void etaye_seke_rayegan(int seke_rayegan)
  {
    if (PlayerPrefs.GetString("timer_on") == "false")
    {
      // The count is read before the increment below, so the coroutine receives the balance from
      // before the grant.
      StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"),
        seke_rayegan));
      // The stored count rises at once and is then pushed with update_options_on_server; only the
      // display waits for the coroutine.
      OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + seke_rayegan;
      optionGen_in_btnHandler.update_options_on_server();
      // Starting sound_play by name means it can also be stopped by name with StopCoroutine.
      if (ejaze_soundPlay)
      {
        clip_number = 0;
        ejaze_soundPlay = false;
        StartCoroutine("sound_play");
      }
    }
  }

  /// <summary>
  /// Grants fixed amounts, 300 coins and 40 gems, each read before its own increment, and saves
  /// both with a single update_options_on_server call after the two changes.
  /// </summary>
  public void etaye_seke_gem_Esh()
  {
    int lighetaghdiri = 300;
    int azMasir_tooCoverha_biterOmad = 40;

    StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"),
      lighetaghdiri));
    OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + lighetaghdiri;

    // Gems go through animateGemsText, which records the amount in the animateGems preference
    // instead of counting the gem text.
    StartCoroutine(animateGemsText(OptionGen.itemOfOption_temp.Get<int>("gemNumber"),
      azMasir_tooCoverha_biterOmad));
    OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + azMasir_tooCoverha_biterOmad;
    optionGen_in_btnHandler.update_options_on_server();


    if (ejaze_soundPlay)
    {
      clip_number = 0;
      ejaze_soundPlay = false;
      StartCoroutine("sound_play");
    }
  }

  /// <summary>
  /// Adds seke coins with no timer_on check, saves them, then clears whichever of
  /// HSController.x_fard or x_zoj is set.
  /// </summary>
  public void etaye_seke_syberia_hafte(int seke)
  {
    StartCoroutine(animateCoinsText(OptionGen.itemOfOption_temp.Get<int>("coinNumber"), seke));
    OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + seke;
    optionGen_in_btnHandler.update_options_on_server();
    // x_fard is tested first, so if both are 1 only w_fard is reset in PlayerPrefs, though both
    // static fields become 0 either way; if neither is 1, nothing is cleared.
    if (HSController.x_fard == 1)
    {
      HSController.x_fard = 0;
      HSController.x_zoj = 0;
      PlayerPrefs.SetInt("w_fard", 0);
    }
    else if (HSController.x_zoj == 1)
    {
      HSController.x_fard = 0;
      HSController.x_zoj = 0;
      PlayerPrefs.SetInt("w_zoj", 0);
    }

    if (ejaze_soundPlay)
    {
      clip_number = 0;
      ejaze_soundPlay = false;
      StartCoroutine("sound_play");
    }
  }

  public void entekhab_marhalei()
  {
    // Only sets the flag; it stays true until something sets it otherwise.
    total_in_btnHandler.halate_marhaleii = true;
  }
  
  public void show_panel_free_rewards () {
    panel_free_rewards.SetActive(true);
  }
  public void hide_panel_free_rewards () {
    panel_free_rewards.SetActive(false);
  }
  public void ruzname_show (){
    // The game and game-end panels are hidden before the two ruzname objects are shown.
    Panel_game_end.SetActive(false);
    Panel_Game.SetActive(false);
    // Btn_share and Btn_tekrar_scene appear only when sumOf_TedadeBazi is 3 or more; at 2 or less
    // both are hidden, so a previous call's visibility is always overwritten.
    if (optionGen_in_btnHandler.sumOf_TedadeBazi > 2)
    {
      Btn_share.SetActive(true);
      Btn_tekrar_scene.SetActive(true);
    }
    else
    {
      Btn_share.SetActive(false);
      Btn_tekrar_scene.SetActive(false);
    }

    Panel_ruznameAkharBazi.SetActive(true);
    ruzname_3dAkharBazi.SetActive(true);
  }
}

/// <summary>
/// Start and Update have empty bodies, so attaching this component changes nothing at runtime.
/// </summary>
public class card_random_in_shop : MonoBehaviour {
	void Start () {
		
	}
	
	void Update () {
		
	}
}
