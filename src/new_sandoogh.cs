/*
 * Builds the contents of a reward chest and grants them. Read_sandoogh_properties_new takes the
 * chest's amounts from the parallel *_arr2 tables, fills inputValue with encoded card values and
 * starts a display coroutine. The display code turns each value into a card's icon, name and
 * amount text. Values below 1000 are 1-based item indices into OptionGen's tables; 1000–1999 mean
 * gems, 2000–2999 coins and 3000–3999 hearts. card_sandoogh_show turns one shown card into a grant
 * in OptionGen.itemOfOption_temp or the inbox, and btn_SelectOption limits how many cards a player
 * may pick. The chest name kept in sandoogh_name_new_temp steers the later branches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class new_sandoogh : MonoBehaviour {

	/// <summary>
	/// Template cloned by Display_sandoogh_card for each card; its icon, texts and select button
	/// are filled in per card.
	/// </summary>
	public OptionClass cardPrefab;
	/// <summary>
	/// Source of item icons and names: a card value v below 1000 reads entry v-1 of goal_imgs,
	/// Option_latin_Name_arr and Option_Name_arr.
	/// </summary>
	public OptionGen OptionGen_new_sandoogh;
	/// <summary>
	/// Plays chest sounds; clip_number picks the clip and ejaze_soundPlay gates whether a new one
	/// may start.
	/// </summary>
	public ui_sound ui_sound_in_new_sandoogh;
	public inboxList inboxList_in_new_sandoogh;
	public kart_ruzane kart_ruzane_in_new_sandoogh;
    public btn_Handeler btn_Handeler_in_new_sandoogh;
    /// <summary>
    /// Icons for gem, coin and heart cards, chosen by the thousands band of a card value.
    /// </summary>
    public Sprite gem_sandoogh;
	public Sprite coin_sandoogh;
	public Sprite heart_sandoogh;
	/// <summary>
	/// Labels written into txt_KarkardType for gem, coin and heart cards by the star and stage
	/// chest displays.
	/// </summary>
	public string str_gem;
	public string str_coin;
	public string str_heart;
     public Text ResultText;
    /// <summary>
    /// Growth rate of the card pop-in in Display_sandoogh_card; each frame adds speed × deltaTime ×
    /// 4 to both axes.
    /// </summary>
    public float speed_scale_cube1 = 5;
    /// <summary>
    /// Encoded card values for the current chest; the display coroutines read them from index 0
    /// onward.
    /// </summary>
    List<int> inputValue = new List<int>(); //the value which will be shaffled  
	int[] daily_Reward_arr = new int[] { 1500, 2300, 17, 18, 15, 21, 27, 28, 30, 37, 38, 39, 40, 42, 46, 47, 48, 49 };
	int[] SandooghSetare_arr = new int[] {   17, 18, 15, 21, 27, 28, 30, 31, 37, 38, 39, 40, 42, 46, 47, 48, 49 };
	int[] sandugh_marhaleii_arr = new int[] {17, 18, 15, 21, 27, 28, 30, 31, 37, 38, 39, 40, 42, 46, 47, 48, 49};


    /// <summary>
    /// Item value groups; a value v stands for OptionGen entry v-1. The daily chest takes all three
    /// values of hamlei_new_arr, and the other chests draw one value from a group.
    /// </summary>
    int[] hamlei_new_arr = new int[] { 17, 27,49};

    int[] defaei_new_arr = new int[] { 18, 21,30, 37, 39, 40, 42, 48,50};
    int[] shodi_new_arr = new int[] {15,28, 38, 46, 47};

    /// <summary>
    /// Per-chest tables indexed 0 for daily_Reward, 1 for SandooghSetare and 2 for
    /// sandugh_marhaleii. For example, the star chest gets 4 gems, 25 coins, 4 hearts, an item
    /// amount base of 2 and 3 picks.
    /// </summary>
    int[] gemValue_arr2 = new int[] { 3, 4, 5 };
    int[] coinValue_arr2 = new int[] { 15, 25, 25 };
    int[] heartValue_arr2 = new int[] { 3, 4, 5 };
    /// <summary>
    /// Item amount base: item cards show Random.Range(n/2, n), whose upper bound is exclusive, so n
    /// = 2 gives Range(1, 2) and always 1.
    /// </summary>
    int[] tedad_baraye_masraf_arr2 = new int[] { 2, 2, 2 };
    /// <summary>
    /// Number of cards a player may pick through btn_SelectOption: 1 for daily, 3 for the other
    /// chests.
    /// </summary>
    int[] tedad_entekhabeCard_arr2 = new int[] { 1, 3, 3 };

    private int gemValue_sandoogh_pro;
	private int coinValue_sandoogh_pro;
	private int heartValue_sandoogh_pro;
	private int tedad_baraye_masraf_sandoogh_pro;
	public int tedad_entekhabeCard_sandoogh_pro;
    /// <summary>
    /// Cards picked so far, compared against tedad_entekhabeCard_sandoogh_pro; this class only ever
    /// increments it.
    /// </summary>
    public int tedad_entekhabeCard_count;

    /// <summary>
    /// Cards made by Display_sandoogh_card; show_baghie_cardha_entekhab_nashode hides their select
    /// buttons.
    /// </summary>
    List<OptionClass> majmooe_cardha = new List<OptionClass>();


	/// <summary>
	/// Pre-placed card objects for each chest, each expected to carry an OptionClass; their lengths
	/// set how many entries of inputValue are read.
	/// </summary>
	public GameObject[] newGoal_daily = new GameObject[9];
	public GameObject[] newGoal__setare = new GameObject[3];
	public GameObject[] newGoal_marhalei = new GameObject[3];
	private float scale_cube1;
   
    /// <summary>
    /// Name of the chest opened last; the display, pick and heart-saving code branch on it.
    /// </summary>
    private string sandoogh_name_new_temp;
    void Start () {

	}
	/// <summary>
	/// Sets the chest's amounts and builds its card list. Daily: the three hamlei_new_arr values, a
	/// gem, two coins, a heart from stage 22 on or else a coin, one value from defaei_new_arr, one
	/// from shodi_new_arr and two more coins, 10 values in all. Star and stage chests: one
	/// hamlei_new_arr value, then a defaei value, a shodi value or a gem with equal chance, then a
	/// coin or the stage-gated heart, 3 values. An unknown name sets nothing and starts nothing.
	/// </summary>
	public void Read_sandoogh_properties_new(string sandoogh_name_new)
    {
        sandoogh_name_new_temp = sandoogh_name_new;
        // inputValue is appended to and is not cleared here, so values from an earlier call stay
        // in front of the new ones.
        switch (sandoogh_name_new)
        {
            case "daily_Reward":
                gemValue_sandoogh_pro = gemValue_arr2[0];
                coinValue_sandoogh_pro = coinValue_arr2[0];
                heartValue_sandoogh_pro = heartValue_arr2[0];
                tedad_baraye_masraf_sandoogh_pro = tedad_baraye_masraf_arr2[0];
                tedad_entekhabeCard_sandoogh_pro = tedad_entekhabeCard_arr2[0];

                for (int i = 0; i < hamlei_new_arr.Length; i++)
                {
                    inputValue.Add(hamlei_new_arr[i]);
                }
                inputValue.Add(1500);
                inputValue.Add(2500);
                
                // PlayerPrefs.GetInt returns 0 for a missing key, so the heart card only appears
                // once the stored akharinMarhale reaches 22.
                if (PlayerPrefs.GetInt("akharinMarhale") >= 22)
                {
                    inputValue.Add(3500);
                }
                else
                {
                    inputValue.Add(2500);
                }

                int r1 = UnityEngine.Random.Range(0, defaei_new_arr.Length);
                int defaye_var_hadeaksar_daily_Reward = defaei_new_arr[r1];
                inputValue.Add(defaye_var_hadeaksar_daily_Reward);

                int m1 = UnityEngine.Random.Range(0, shodi_new_arr.Length);
                int soorat_var_hadeaksar_daily_Reward = shodi_new_arr[m1];
                inputValue.Add(soorat_var_hadeaksar_daily_Reward);

                inputValue.Add(2500);
                inputValue.Add(2500);
                // Only the daily chest starts delay_click; the star and stage chests leave
                // ejaze_click_cart as it is.
                StartCoroutine("delay_click");
                StartCoroutine("reshuffle");
                StartCoroutine("Display_sandoogh_card_daily", inputValue);
                break;
       
            case "SandooghSetare":
                gemValue_sandoogh_pro = gemValue_arr2[1];
                coinValue_sandoogh_pro = coinValue_arr2[1];
                heartValue_sandoogh_pro = heartValue_arr2[1];
                tedad_baraye_masraf_sandoogh_pro = tedad_baraye_masraf_arr2[1];
                tedad_entekhabeCard_sandoogh_pro = tedad_entekhabeCard_arr2[1];


                // Range(0, Length) with an exclusive upper bound picks any index of
                // hamlei_new_arr, e.g. 0–2 for its three values.
                int r21 = UnityEngine.Random.Range(0, hamlei_new_arr.Length);
                int hamle_var_hadeaksar_SandooghSetare = hamlei_new_arr[r21];
                inputValue.Add(hamle_var_hadeaksar_SandooghSetare);

                // Range(0, 3) gives 0, 1 or 2: a defaei value, a shodi value or a gem, each with
                // one chance in three.
                int rando22 = UnityEngine.Random.Range(0, 3);
                if (rando22 == 0)
                {
                    int r11 = UnityEngine.Random.Range(0, defaei_new_arr.Length);
                    int defaye_var_hadeaksar_SandooghSetare = defaei_new_arr[r11];
                    inputValue.Add(defaye_var_hadeaksar_SandooghSetare);
                }
                else if (rando22 == 1)
                {
                    int m11 = UnityEngine.Random.Range(0, shodi_new_arr.Length);
                    int soorat_var_hadeaksar_SandooghSetare = shodi_new_arr[m11];
                    inputValue.Add(soorat_var_hadeaksar_SandooghSetare);
                }
                else
                {
                    inputValue.Add(1500);
                }

                // Range(1, 3) returns 1 or 2, so half of the draws give a coin and half give the
                // heart-or-coin value gated on stage 22.
                int g1 = UnityEngine.Random.Range(1, 3);
                if (g1 == 1)
                {
                    inputValue.Add(2500);
                }
                else if (g1 == 2)
                {
                    if (PlayerPrefs.GetInt("akharinMarhale") >= 22)
                    {
                        inputValue.Add(3500);
                    }
                    else
                    {
                        inputValue.Add(2500);
                    }
                }

                StartCoroutine("reshuffle");
                StartCoroutine("Display_sandoogh_card_setare", inputValue);

                break;

            case "sandugh_marhaleii":
                gemValue_sandoogh_pro = gemValue_arr2[2];
                coinValue_sandoogh_pro = coinValue_arr2[2];

                heartValue_sandoogh_pro = heartValue_arr2[2];
                tedad_baraye_masraf_sandoogh_pro = tedad_baraye_masraf_arr2[2];
                tedad_entekhabeCard_sandoogh_pro = tedad_entekhabeCard_arr2[2];

                int r22 = UnityEngine.Random.Range(0, hamlei_new_arr.Length);
                int hamle_var_hadeaksar_sandugh_marhaleii = hamlei_new_arr[r22];
                inputValue.Add(hamle_var_hadeaksar_sandugh_marhaleii);

                int randomeNew3 = UnityEngine.Random.Range(0, 3);
                if (randomeNew3 == 0)
                {
                    int r12 = UnityEngine.Random.Range(0, defaei_new_arr.Length);
                    int defaye_var_hadeaksar_sandugh_marhaleii = defaei_new_arr[r12];
                    inputValue.Add(defaye_var_hadeaksar_sandugh_marhaleii);
                }
                else if (randomeNew3 == 1)
                {
                    int m12 = UnityEngine.Random.Range(0, shodi_new_arr.Length);
                    int soorat_var_hadeaksar_sandugh_marhaleii = shodi_new_arr[m12];
                    inputValue.Add(soorat_var_hadeaksar_sandugh_marhaleii);
                }
                else
                {
                    inputValue.Add(1500);
                }
                int g12 = UnityEngine.Random.Range(1, 3);
                if (g12 == 1)
                {
                    inputValue.Add(2500);
                }
                else if (g12 == 2)
                {
                    if (PlayerPrefs.GetInt("akharinMarhale") >= 22)
                    {
                        inputValue.Add(3500);
                    }
                    else
                    {
                        inputValue.Add(2500);
                    }
                }
               
                StartCoroutine("reshuffle");
                StartCoroutine("Display_sandoogh_card_marhalei", inputValue);
                break;
            default:
                break;
        }
        for (int c = 0; c < inputValue.Count; c++)
        {
            print("inputValue[c]:" + inputValue[c]);
        }
    }
    /// <summary>
    /// Sets ejaze_click_cart after a 5-second wait.
    /// </summary>
    IEnumerator delay_click() {
        yield return new WaitForSeconds(5);
        ejaze_click_cart = true;
    }
    /// <summary>
    /// Static, so every instance shares it; nothing in this class sets it back to false.
    /// </summary>
    public static bool ejaze_click_cart;

    /// <summary>
    /// Shuffles inputValue in place: position t swaps with a random position from t to the end, so
    /// every order is equally likely. With 3 values, t=0 swaps with 0–2, t=1 with 1–2 and t=2 with
    /// itself.
    /// </summary>
    void reshuffle()
    {
        for (int t = 0; t < inputValue.Count; t++)
        {
            int tmp = inputValue[t];
            int r = UnityEngine.Random.Range(t, inputValue.Count);
            inputValue[t] = inputValue[r];
            inputValue[r] = tmp;
        }
    }

    /// <summary>
    /// Creates one card per value under this object: 9 for daily, so vals then needs at least 9
    /// entries, and vals.Count otherwise. Each card is filled from its value band, popped in, wired
    /// to btn_SelectOption and kept in majmooe_cardha. For the star and stage chests the select
    /// buttons are hidden 2 seconds after the last card.
    /// </summary>
    IEnumerator Display_sandoogh_card(List<int> vals)
    {
        // A clip plays only while ejaze_soundPlay is true, and the flag is cleared before
        // sound_play starts, so while it stays false later sound requests in this class play
        // nothing.
        if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
        {
            ui_sound_in_new_sandoogh.clip_number = 6;
            ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
            ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

        }

        int tedad_card_sandoogh;
        if (sandoogh_name_new_temp == "daily_Reward")
        {
            tedad_card_sandoogh = 9;
        }
        else
        {
            tedad_card_sandoogh = vals.Count;
        }
        for (int i = 0; i < tedad_card_sandoogh; i++)
        {
            //instantiate card
            OptionClass newGoal = Instantiate(cardPrefab) as OptionClass;
            newGoal.transform.SetParent(this.transform); //set it as parent
            newGoal.icon_img.GetComponent<RectTransform>();
            RectTransform rtprefab = newGoal.GetComponent<RectTransform>();

            print("vals[i]" + vals[i]);
            scale_cube1 = .2f;
            print("scale:::::::    " + scale_cube1);
            // A value of 4000 or more matches no band and keeps the prefab's icon and texts.
            if (vals[i] < 1000)
            {
                newGoal.icon_img.sprite = OptionGen_new_sandoogh.goal_imgs[vals[i] - 1];
                newGoal.latin_Name = OptionGen_new_sandoogh.Option_latin_Name_arr[vals[i] - 1];
                newGoal.str_Name = OptionGen_new_sandoogh.Option_Name_arr[vals[i] - 1];
                // The upper bound is exclusive: with base 2 this is Range(1, 2), so the amount
                // shown is always 1.
                newGoal.txt_OptionValue.text = UnityEngine.Random.Range(tedad_baraye_masraf_sandoogh_pro / 2, tedad_baraye_masraf_sandoogh_pro).ToString() + "";

            }
            else if (vals[i] >= 1000 && vals[i] < 2000)
            {
                newGoal.icon_img.sprite  = gem_sandoogh;
                newGoal.txt_OptionValue.text = gemValue_sandoogh_pro.ToString() + "";
                newGoal.latin_Name = "gemNumber";
            }
            else if (vals[i] >= 2000 && vals[i] < 3000)
            {
                newGoal.icon_img.sprite = coin_sandoogh;
                newGoal.txt_OptionValue.text = coinValue_sandoogh_pro.ToString() + "";
                newGoal.latin_Name = "coinNumber";
            }
            else if (vals[i] >= 3000 && vals[i] < 4000)
            {
                newGoal.icon_img.sprite = heart_sandoogh;
                newGoal.txt_OptionValue.text = heartValue_sandoogh_pro.ToString() + "";
                newGoal.latin_Name = "heartPlayerMarhaleii";
            }
            newGoal.icon_img.SetNativeSize();
            float scale_x1 = 0, scale_y1 = 0;
            // Grows the card from 0 once per frame until x passes 0.2, then snaps it to full size.
            // At 60 fps with speed 5, one step is 5 × (1/60) × 4 ≈ 0.33, so a single frame ends
            // the loop; a card whose scale is already above 0.2 skips the loop.
            while (rtprefab.localScale.x <= scale_cube1)
            {
                scale_x1 += speed_scale_cube1 * Time.deltaTime * 4;
                scale_y1 += speed_scale_cube1 * Time.deltaTime * 4;
                Vector2 scale_new1 = new Vector2(scale_x1, scale_y1);
                rtprefab.localScale = scale_new1;
                yield return null;
            }
            rtprefab.localScale = new Vector2(1, 1);

            // newGoal is declared inside the loop, so each lambda captures its own card, not the
            // last one.
            newGoal.btn_SelectOption.onClick.AddListener(() => btn_SelectOption(newGoal));
            print("i:" + i);
            print("goal_imgs [vals[i]]" + vals[i]);
            majmooe_cardha.Add(newGoal);
        }
        if (sandoogh_name_new_temp == "SandooghSetare" || sandoogh_name_new_temp == "sandugh_marhaleii")
        {
      
            StartCoroutine(show_baghie_cardha_entekhab_nashode());
        }
    }
    /// <summary>
    /// Fills the pre-placed daily cards from the first newGoal_daily.Length values without granting
    /// anything; grants wait for btn_SelectOption. With 9 slots and 10 values, the tenth value is
    /// never shown. Amount texts carry a leading '+', which Int32.Parse in card_sandoogh_show
    /// accepts.
    /// </summary>
    IEnumerator Display_sandoogh_card_daily(List<int> vals)
    {
        if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
        {
            ui_sound_in_new_sandoogh.clip_number = 6;
            ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
            ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

        }

        foreach (GameObject dd in newGoal_daily)
        {
            print("----1------");
        }

        for (int i = 0; i < newGoal_daily.Length; i++)
        {
            print("vals[i]" + vals[i]);
           
            if (vals[i] < 1000)
            {
                newGoal_daily[i].GetComponent<OptionClass>().icon_img.sprite = OptionGen_new_sandoogh.goal_imgs[vals[i] - 1];
                newGoal_daily[i].GetComponent<OptionClass>().latin_Name = OptionGen_new_sandoogh.Option_latin_Name_arr[vals[i] - 1];
                newGoal_daily[i].GetComponent<OptionClass>().str_Name = OptionGen_new_sandoogh.Option_Name_arr[vals[i] - 1];
                newGoal_daily[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + UnityEngine.Random.Range(tedad_baraye_masraf_sandoogh_pro / 2, tedad_baraye_masraf_sandoogh_pro).ToString() + "";
            }
            else if (vals[i] >= 1000 && vals[i] < 2000)
            {
                newGoal_daily[i].GetComponent<OptionClass>().icon_img.sprite = gem_sandoogh;
                newGoal_daily[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + gemValue_sandoogh_pro.ToString() + "";
                newGoal_daily[i].GetComponent<OptionClass>().latin_Name = "gemNumber";
            }
            else if (vals[i] >= 2000 && vals[i] < 3000)
            {
                newGoal_daily[i].GetComponent<OptionClass>().icon_img.sprite = coin_sandoogh;
                // Range(1, 4) gives 1 to 3, so coins are 25 with one chance in three and 50
                // otherwise. A claim pays the number the card shows.
                int r12 = UnityEngine.Random.Range(1, 4);
                if (r12==1)
                {
                    coinValue_sandoogh_pro = 25;
                } else if (r12 == 2)
                {
                    coinValue_sandoogh_pro = 50;
                }
                else
                {
                    coinValue_sandoogh_pro = 50;
                }

                // The text holds the 25 or 50 drawn for this card; card_sandoogh_show parses it
                // back, so the grant matches the card even though coinValue_sandoogh_pro is
                // redrawn for the next coin card.
                newGoal_daily[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + coinValue_sandoogh_pro.ToString() + "";
                newGoal_daily[i].GetComponent<OptionClass>().latin_Name = "coinNumber";

            }
            else if (vals[i] >= 3000 && vals[i] < 4000)
            {
                newGoal_daily[i].GetComponent<OptionClass>().icon_img.sprite = heart_sandoogh;
                newGoal_daily[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + heartValue_sandoogh_pro.ToString() + "";
                // Named 'heart' so that the heart branch of card_sandoogh_show matches it.
                newGoal_daily[i].GetComponent<OptionClass>().latin_Name = "heart";
            }
            print("i:" + i);
            print("goal_imgs [vals[i]]" + vals[i]);
            
        }
        yield return null;
    }
    /// <summary>
    /// Fills the three star-chest cards and grants each one at once through card_sandoogh_show, so
    /// every card is awarded without a pick. Item names go to txt_KarkardType, not str_Name.
    /// </summary>
    IEnumerator Display_sandoogh_card_setare(List<int> vals)
    {
        if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
        {
            ui_sound_in_new_sandoogh.clip_number = 6;
            ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
            ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

        }

        int tedad_card_sandoogh;
        if (sandoogh_name_new_temp == "daily_Reward")
        {
            tedad_card_sandoogh = 9;
        }
        else
        {
            tedad_card_sandoogh = vals.Count;
        }
        foreach (GameObject dd in newGoal__setare)
        {
            print("----1------");
        }

        for (int i = 0; i < newGoal__setare.Length; i++)
        {
            print("vals[i]" + vals[i]);
            scale_cube1 = .2f;
            print("scale:::::::    " + scale_cube1);
            if (vals[i] < 1000)
            {
                newGoal__setare[i].GetComponent<OptionClass>().icon_img.sprite = OptionGen_new_sandoogh.goal_imgs[vals[i] - 1];
                newGoal__setare[i].GetComponent<OptionClass>().latin_Name = OptionGen_new_sandoogh.Option_latin_Name_arr[vals[i] - 1];
                newGoal__setare[i].GetComponent<OptionClass>().txt_KarkardType.text = OptionGen_new_sandoogh.Option_Name_arr[vals[i] - 1];
                newGoal__setare[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + UnityEngine.Random.Range(tedad_baraye_masraf_sandoogh_pro / 2, tedad_baraye_masraf_sandoogh_pro).ToString() + "";
            }
            else if (vals[i] >= 1000 && vals[i] < 2000)
            {
                newGoal__setare[i].GetComponent<OptionClass>().icon_img.sprite = gem_sandoogh;
                newGoal__setare[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + gemValue_sandoogh_pro.ToString() + "";
                newGoal__setare[i].GetComponent<OptionClass>().latin_Name = "gemNumber";
                newGoal__setare[i].GetComponent<OptionClass>().txt_KarkardType.text = str_gem;
            }
            else if (vals[i] >= 2000 && vals[i] < 3000)
            {
                newGoal__setare[i].GetComponent<OptionClass>().icon_img.sprite = coin_sandoogh;
                newGoal__setare[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + coinValue_sandoogh_pro.ToString() + "";
                newGoal__setare[i].GetComponent<OptionClass>().latin_Name = "coinNumber";
                newGoal__setare[i].GetComponent<OptionClass>().txt_KarkardType.text = str_coin;
            }
            else if (vals[i] >= 3000 && vals[i] < 4000)
            {
                newGoal__setare[i].GetComponent<OptionClass>().icon_img.sprite = heart_sandoogh;
                newGoal__setare[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + heartValue_sandoogh_pro.ToString() + "";
                newGoal__setare[i].GetComponent<OptionClass>().latin_Name = "heart";
                newGoal__setare[i].GetComponent<OptionClass>().txt_KarkardType.text = str_heart;
            }
            
            print("i:" + i);
            print("goal_imgs [vals[i]]" + vals[i]);
            
            
            // Granting inside the loop adds each card to itemOfOption_temp and starts one server
            // update per card that is not a heart.
            card_sandoogh_show(newGoal__setare[i].GetComponent<OptionClass>());

        }

        yield return null;
    }

    /// <summary>
    /// Works like the star-chest display, but on newGoal_marhalei and with the stage chest's
    /// amounts (5 gems, 25 coins, 5 hearts); it grants all three cards at once.
    /// </summary>
    IEnumerator Display_sandoogh_card_marhalei(List<int> vals)
    {
        if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
        {
            ui_sound_in_new_sandoogh.clip_number = 6;
            ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
            ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

        }

        int tedad_card_sandoogh;
        if (sandoogh_name_new_temp == "daily_Reward")
        {
            tedad_card_sandoogh = 9;
        }
        else
        {
            tedad_card_sandoogh = vals.Count;
        }
        foreach (GameObject dd in newGoal_marhalei)
        {
            print("----1------");
        }

        for (int i = 0; i < newGoal_marhalei.Length; i++)
        {
            print("vals[i]" + vals[i]);
            scale_cube1 = .2f;
            print("scale:::::::    " + scale_cube1);
            if (vals[i] < 1000)
            {
                newGoal_marhalei[i].GetComponent<OptionClass>().icon_img.sprite = OptionGen_new_sandoogh.goal_imgs[vals[i] - 1];
                newGoal_marhalei[i].GetComponent<OptionClass>().latin_Name = OptionGen_new_sandoogh.Option_latin_Name_arr[vals[i] - 1];
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_KarkardType.text = OptionGen_new_sandoogh.Option_Name_arr[vals[i] - 1];
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + UnityEngine.Random.Range(tedad_baraye_masraf_sandoogh_pro / 2, tedad_baraye_masraf_sandoogh_pro).ToString() + "";
            }
            else if (vals[i] >= 1000 && vals[i] < 2000)
            {
                newGoal_marhalei[i].GetComponent<OptionClass>().icon_img.sprite = gem_sandoogh;
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + gemValue_sandoogh_pro.ToString() + "";
                newGoal_marhalei[i].GetComponent<OptionClass>().latin_Name = "gemNumber";
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_KarkardType.text = str_gem;
            }
            else if (vals[i] >= 2000 && vals[i] < 3000)
            {
                newGoal_marhalei[i].GetComponent<OptionClass>().icon_img.sprite = coin_sandoogh;
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + coinValue_sandoogh_pro.ToString() + "";
                newGoal_marhalei[i].GetComponent<OptionClass>().latin_Name = "coinNumber";
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_KarkardType.text = str_coin;
            }
            else if (vals[i] >= 3000 && vals[i] < 4000)
            {
                newGoal_marhalei[i].GetComponent<OptionClass>().icon_img.sprite = heart_sandoogh;
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_OptionValue.text = "+" + heartValue_sandoogh_pro.ToString() + "";
                newGoal_marhalei[i].GetComponent<OptionClass>().latin_Name = "heart";
                newGoal_marhalei[i].GetComponent<OptionClass>().txt_KarkardType.text = str_heart;
            }

            print("i:" + i);
            print("goal_imgs [vals[i]]" + vals[i]);

            card_sandoogh_show(newGoal_marhalei[i].GetComponent<OptionClass>());
           

        }
        yield return null;
    }

    /// <summary>
    /// Grants a clicked card while picks remain and counts it. For daily (one pick) the first click
    /// uses the only pick and starts hiding the remaining buttons 2 seconds later. Clicks past the
    /// limit only log.
    /// </summary>
    public void btn_SelectOption(OptionClass op_click)
    {
        if (tedad_entekhabeCard_count < tedad_entekhabeCard_sandoogh_pro)
        {
            // Hiding the button before granting keeps the same card from being claimed a second
            // time.
            op_click.btn_SelectOption.gameObject.SetActive(false);
            card_sandoogh_show(op_click);
            tedad_entekhabeCard_count++;
            if (tedad_entekhabeCard_count >= tedad_entekhabeCard_sandoogh_pro)
            {
                if (sandoogh_name_new_temp == "daily_Reward")
                {
                    StartCoroutine(show_baghie_cardha_entekhab_nashode());
                }
            }
        }
        else
        {
            print("etmam entekhab card....namayesh efect mord nazar");
        }
    }
    /// <summary>
    /// Adds one card to OptionGen.itemOfOption_temp and marks the user for a server update. Gems
    /// and hearts use the chest's current values; coins and items use the number on the card text.
    /// </summary>
    public void card_sandoogh_show(OptionClass op_card_show)
    {
        string card_name_show = op_card_show.latin_Name;
        print("op_card_show.latin_Name   " + op_card_show.latin_Name);
        print("latin_Name   " + card_name_show);

        if (card_name_show == "coinNumber")
        {
            coinValue_sandoogh_pro = System.Int32.Parse(op_card_show.txt_OptionValue.text);
            OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + coinValue_sandoogh_pro;
            // The animate* keys hold the amount granted last. niaz_be_updateUser is set to "yes"
            // only in the coin and gem branches.
            PlayerPrefs.SetInt("animateCoins", coinValue_sandoogh_pro);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
            if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
            {//0 - mozd
                ui_sound_in_new_sandoogh.clip_number = 0;
                ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
                ui_sound_in_new_sandoogh.StartCoroutine("sound_play");
            }
        }
        else if (card_name_show == "gemNumber")
        {
            OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + gemValue_sandoogh_pro;
            PlayerPrefs.SetInt("animateGems", gemValue_sandoogh_pro);
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");

            if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
            {
                ui_sound_in_new_sandoogh.clip_number = 1;
                ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
                ui_sound_in_new_sandoogh.StartCoroutine("sound_play");
            }
        }
        else if (card_name_show == "heart")
        {
            print("card_name_show   " + card_name_show);

            // Hearts go to the inbox, not to itemOfOption_temp: one save_heart_in_myGame_sandoogh
            // call per heart with the chest name, e.g. 3 calls for daily and 5 for the stage
            // chest.
            PlayerPrefs.SetInt("animateHearts", heartValue_sandoogh_pro);

            for (int i = 1; i <= heartValue_sandoogh_pro; i++)
            {
                inboxList_in_new_sandoogh.save_heart_in_myGame_sandoogh(sandoogh_name_new_temp);
            }
    
            if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
            {
                ui_sound_in_new_sandoogh.clip_number = 1;
                ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
                ui_sound_in_new_sandoogh.StartCoroutine("sound_play");
            }
        }
        else
        {
            // An item is stored as one packed number: the lowest three digits are the count
            // (0–999), the thousands digit is compared with OptionGen.arena_id, the ten-thousands
            // digit is a flag set on the first grant, and each grant adds amount × 1,000,000.
            // Example: 2005 with card "+1": the flag is 0, so add 10000 to get 12005; the count
            // 5+1 ≤ 999, so the result is 12005 + 1 + 1000000 = 1012006.
            long temp_TempValue = OptionGen.itemOfOption_temp.Get<System.Int32>(card_name_show);
            long temp_num = System.Int32.Parse(op_card_show.txt_OptionValue.text);

            long temp_tempnum = temp_TempValue % 10000;
            long temp_tempnum1 = temp_tempnum % 1000;
            long temp_tempnum3 = temp_tempnum / 1000 % 10;
            long new_typ = (temp_TempValue / 10000) % 10;
            if (new_typ == 0)
            {
                temp_TempValue = temp_TempValue + 10000;
                // The thousands digit comes from the value read before the flag was added. Above
                // arena_id, clip 4 plays; otherwise clip 5. Items that already have the flag play
                // no clip.
                if (temp_tempnum3 > OptionGen.arena_id)
                {
                    if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
                    {
                        ui_sound_in_new_sandoogh.clip_number = 4;
                        ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
                        ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

                    }
                }
                else
                {
                    if (ui_sound_in_new_sandoogh.ejaze_soundPlay == true)
                    {
                        ui_sound_in_new_sandoogh.clip_number = 5;
                        ui_sound_in_new_sandoogh.ejaze_soundPlay = false;
                        ui_sound_in_new_sandoogh.StartCoroutine("sound_play");

                    }
                }
            }
            if (temp_tempnum1 + temp_num <= 999)
            {
                // Example: count 5 and card "+3" give a count of 8 and add 3,000,000 to the high
                // part.
                temp_TempValue = temp_TempValue + temp_num + temp_num * 1000000; //just one time addtionn number
            }
            else
            {
                // On overflow the count is capped at 999; the other digits are kept.
                temp_TempValue = temp_TempValue - temp_tempnum1 + 999 + temp_num * 1000000; //just one time addtionn number
            }
            OptionGen.itemOfOption_temp[card_name_show] = temp_TempValue;
        }

        // Hearts skip the server update; coins, gems and items each start
        // update_options_on_server_and_Read_bedoon_rangarang on btn_Handeler.
        if (card_name_show != "heart")
        {
            btn_Handeler_in_new_sandoogh.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
        }
    }

    /// <summary>
    /// Waits 2 seconds, then hides the select button of every card in majmooe_cardha, so no further
    /// card can be picked.
    /// </summary>
    IEnumerator show_baghie_cardha_entekhab_nashode()
    {
        yield return new WaitForSeconds(2);
        foreach (OptionClass dd in majmooe_cardha)
        {
            dd.btn_SelectOption.gameObject.SetActive(false);
        }
    }
}
