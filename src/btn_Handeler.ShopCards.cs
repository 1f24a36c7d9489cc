/*
 * Runs a shop row of six option cards. It picks one card from each of six Sandoogh_in_btnHandler
 * arrays, shows each card's picture, name and gem price, and sells the card for coins or gems; a
 * separate method sells any option by its id. cardha_in_shop must run before the two slot-based
 * buy methods, because they read the number_card_* indexes it sets to find the card behind buttons
 * 1 to 6. Every purchase edits the shared OptionGen.itemOfOption_temp store. It checks coinNumber
 * or gemNumber against a price, adds to the option's count, subtracts the cost, refreshes the
 * balance label and sends the store on. On a shortfall this code opens a panel and leaves the
 * store unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class btn_Handeler : MonoBehaviour {
    /// <summary>
    /// Fills the six shop slots and stores each chosen array index in a number_card_* field, which
    /// the buy methods read later. Each array holds 1-based option ids. So id-1 indexes goal_imgs,
    /// Option_Name_arr and the first dimension of options_peroperties, whose column 3 holds a tier
    /// code of 1, 2 or 3.
    /// </summary>
    public void cardha_in_shop() {
        // Sets how many entries at the end of bazikonha2_arr are left out of the draw. Every team
        // branch below assigns the same 3, so the value is 3 whatever OptionGen.myTeam holds.
        int count_ba_shaned_typeOption = 3;

        if (OptionGen.myTeam == "0") {
            count_ba_shaned_typeOption = 3;
        }

        else if (OptionGen.myTeam == "1") {
            count_ba_shaned_typeOption = 3;
        }

        else if (OptionGen.myTeam == "2") {
            count_ba_shaned_typeOption = 3;
        }

        // Rolls new cards whenever the stored flag is anything other than "false", including when
        // the key has never been written. The flag is then set to "false", so later calls restore
        // the saved indexes until some other code stores a different value.
        if (PlayerPrefs.GetString("cardha_refresh") != "false") {
            PlayerPrefs.SetString("cardha_refresh", "false");
            // Unity's int Random.Range excludes its max, so this index runs from 1 to Length-4.
            // With 10 entries it is 1 to 6, and neither entry 0 nor the last three entries are
            // ever offered.
            number_card_bazikon = UnityEngine.Random.Range(1, Sandoogh_in_btnHandler.bazikonha2_arr.Length - count_ba_shaned_typeOption);
            PlayerPrefs.SetInt("number_card_bazikon", number_card_bazikon);
            // This index starts at 6, so entries 0 to 5 are never shown. With 12 entries it is 6
            // to 11, and the array needs at least 7 entries for the index to stay in bounds.
            number_card_shodi = UnityEngine.Random.Range(6, Sandoogh_in_btnHandler.shodiha_arr.Length);
            PlayerPrefs.SetInt("number_card_shodi", number_card_shodi);
            // The other four categories draw from their whole array, 0 to Length-1. Each index is
            // saved right after it is drawn, so a later call without a refresh shows the same
            // card.
            number_card_defaei = UnityEngine.Random.Range(0, Sandoogh_in_btnHandler.defaeiha_arr.Length);
            PlayerPrefs.SetInt("number_card_defaei", number_card_defaei);
            number_card_hamlei_kamyab = UnityEngine.Random.Range(0, Sandoogh_in_btnHandler.kamyab_hamleiha_arr.Length);
            PlayerPrefs.SetInt("number_card_hamlei_kamyab", number_card_hamlei_kamyab);
            number_card_hamlei_afsanei = UnityEngine.Random.Range(0, Sandoogh_in_btnHandler.afsanei_hamleiha_arr.Length);
            PlayerPrefs.SetInt("number_card_hamlei_afsanei", number_card_hamlei_afsanei);
            number_card_avator_shoaar = UnityEngine.Random.Range(0, Sandoogh_in_btnHandler.avatorha_arr.Length);
            PlayerPrefs.SetInt("number_card_avator_shoaar", number_card_avator_shoaar);
        }
        else {
            // PlayerPrefs.GetInt returns 0 for a key that was never set, so a slot with no saved
            // index falls back to array entry 0.
            number_card_bazikon = PlayerPrefs.GetInt("number_card_bazikon");
            number_card_shodi = PlayerPrefs.GetInt("number_card_shodi");
            number_card_defaei = PlayerPrefs.GetInt("number_card_defaei");
            number_card_hamlei_kamyab = PlayerPrefs.GetInt("number_card_hamlei_kamyab");
            number_card_hamlei_afsanei = PlayerPrefs.GetInt("number_card_hamlei_afsanei");
            number_card_avator_shoaar = PlayerPrefs.GetInt("number_card_avator_shoaar");
        }
        // Array values are 1-based option ids. An entry of 7 shows goal_imgs[6] and
        // Option_Name_arr[6].
        img_card_bazikon.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1];
        txt_option_name1.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1]);
        // The tier code picks the gem price shown: 1 shows almas_for_adi, 2 shows almas_for_kamyab
        // and 3 shows almas_for_legn. Any other code leaves the label with whatever text it
        // already had.
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1, 3]) {
            case 1:
                txt_coin_bazikon.text = almas_for_adi.ToString();
                break;
            case 2:
                txt_coin_bazikon.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_bazikon.text = (almas_for_legn).ToString();
                break;
            default:
                break;
        }
        // Slot 2 uses the same image, name and price lookup on shodiha_arr. Button 2 of the buy
        // methods buys this card.
        img_card_shodi.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1];
        txt_option_name2.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1]);
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1, 3]) {
            case 1:
                txt_coin_shadi.text = (almas_for_adi).ToString();
                break;
            case 2:
                txt_coin_shadi.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_shadi.text = (almas_for_legn).ToString();
                break;
            default:
                break;
        }
        // Slot 3 uses the same lookup on defaeiha_arr, which button 3 buys.
        img_card_defaei.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1];
        txt_option_name3.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1]);
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1, 3]) {
            case 1:
                txt_coin_defaei.text = (almas_for_adi).ToString();
                break;
            case 2:
                txt_coin_defaei.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_defaei.text = (almas_for_legn).ToString();
                break;
            default:
                break;
        }
        // Slot 4 uses kamyab_hamleiha_arr, which button 4 buys.
        img_card_hamlei_kamyab.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1];
        txt_option_name4.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1]);
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1, 3]) {
            case 1:
                txt_coin_hamlei_kamyab.text = (almas_for_adi).ToString();
                break;
            case 2:
                txt_coin_hamlei_kamyab.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_hamlei_kamyab.text = (almas_for_legn).ToString();
                break;
            default:

                break;
        }
        // Slot 5 uses afsanei_hamleiha_arr, which button 5 buys.
        img_card_hamlei_afsanei.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1];
        txt_option_name5.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1]);
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1, 3]) {
            case 1:
                txt_coin_hamlei_afsanei.text = (almas_for_adi).ToString();
                break;
            case 2:
                txt_coin_hamlei_afsanei.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_hamlei_afsanei.text = (almas_for_legn).ToString();
                break;
            default:
                break;
        }
        // Slot 6 uses avatorha_arr, which button 6 buys. Its price goes to txt_coin_avatar.
        img_card_avator_shoaar.sprite = optionGen_in_btnHandler.goal_imgs[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1];
        txt_option_name6.text = (optionGen_in_btnHandler.Option_Name_arr[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1]);
        switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1, 3]) {
            case 1:
                txt_coin_avatar.text = (almas_for_adi).ToString();
                break;
            case 2:
                txt_coin_avatar.text = (almas_for_kamyab).ToString();
                break;
            case 3:
                txt_coin_avatar.text = (almas_for_legn).ToString();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Buys the card in shop slot btn_number (1 to 6) with coins. It uses the index cardha_in_shop
    /// last set for that slot, so that method must have run first. Any other btn_number only plays
    /// the click sound.
    /// </summary>
    public void kharid_option_ba_seke(int btn_number) {
        // price starts at 300 and keeps that value if the tier code is not 1 to 3. price_card is
        // the amount added to the option per purchase, not a cost.
        long temp_option; string option_name; int price = 300;
        int price_card = 20;
        // Click sound: while ejaze_soundPlay is true, the flag is cleared and clip 2 is played
        // through the sound_play coroutine, which is started by name.
        if (ejaze_soundPlay) {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        switch (btn_number) {
            case 1:
                // The coin price follows the same tier code used for the display: 1 gives
                // coin_for_adi, 2 gives coin_for_kamyab and 3 gives coin_for_legn. The label set
                // by cardha_in_shop shows gem prices, not these values.
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                // The balance only has to equal the price, so 300 coins buy a 300-coin card and
                // leave 0.
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1];
                    // The option's stored value is read as an int and widened to long before the
                    // addition.
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    // Adds 20 + 20,000,000. A stored 5,000,003 becomes 25,000,023, so both the
                    // part below one million and the number of millions rise by 20.
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    // Coins are subtracted only after the option is credited, and both changes go
                    // into the same in-memory store before it is sent.
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    // Sends the updated store by a direct call. The gem path instead starts a
                    // coroutine for this step.
                    optionGen_in_btnHandler.update_options_on_server();
                    // Success sound, clip 0. The click sound above clears ejaze_soundPlay, so this
                    // plays only if the flag is true again by this point.
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    // Only the coin slot purchases set niaz_be_reload. The gem path leaves it
                    // unchanged.
                    niaz_be_reload = true;
                }
                else {
                    // Not enough coins: this opens the coin shortfall panel and calls
                    // help_kharid_seke_va_almas_morabi. Nothing in the store or the balance label
                    // changes here.
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;
            // Button 2 runs the same price, credit, charge and save steps for the shodiha_arr
            // card.
            case 2:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    optionGen_in_btnHandler.update_options_on_server();
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    niaz_be_reload = true;
                }
                else {
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 3 runs the same steps for the defaeiha_arr card.
            case 3:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    optionGen_in_btnHandler.update_options_on_server();

                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    niaz_be_reload = true;
                }
                else {
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 4 runs the same steps for the kamyab_hamleiha_arr card.
            case 4:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    optionGen_in_btnHandler.update_options_on_server();
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    niaz_be_reload = true;
                }
                else {
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 5 runs the same steps for the afsanei_hamleiha_arr card.
            case 5:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    optionGen_in_btnHandler.update_options_on_server();

                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    niaz_be_reload = true;
                }
                else {
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 6 runs the same steps for the avatorha_arr card.
            case 6:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1, 3]) {
                    case 1:
                        price = coin_for_adi;
                        break;
                    case 2:
                        price = coin_for_kamyab;
                        break;
                    case 3:
                        price = coin_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
                    optionGen_in_btnHandler.update_options_on_server();

                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                    niaz_be_reload = true;
                }
                else {
                    Panel_coin_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;
        }
    }

    /// <summary>
    /// Gem version of the slot purchase. It uses the same btn_number mapping and the same credit of
    /// 20 + 20,000,000, but checks and charges gemNumber with the almas_for_* tier prices that
    /// cardha_in_shop displays.
    /// </summary>
    public void kharid_option_ba_almas_dar_shop(int btn_number) {
        // The price stays at 15 gems when the tier code is not 1 to 3.
        long temp_option; string option_name; int price = 15;
        int price_card = 20;
        if (ejaze_soundPlay) {
            clip_number = 2;
            ejaze_soundPlay = false;
            StartCoroutine("sound_play");
        }
        switch (btn_number) {
            case 1:
                // The tier code picks almas_for_adi, almas_for_kamyab or almas_for_legn, matching
                // the label shown on the card.
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                // Only the gem balance is checked here. Coins play no part in this method.
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.bazikonha2_arr[number_card_bazikon] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    // Deducts the tier price from gemNumber. A balance of 40 buying a 15-gem card
                    // leaves 25.
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    // The remaining gem count is written into txt_coin, the same label the coin
                    // paths fill with the coin count.
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    // Saving runs as the update_options_on_server_and_Read coroutine, started by
                    // name, so it can continue past this frame. Unlike the coin path,
                    // niaz_be_reload is not set.
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    // Not enough gems: the gem shortfall panel opens, followed by the same help
                    // call the coin path makes.
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;
            // Button 2 buys the shodiha_arr card for gems.
            case 2:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.shodiha_arr[number_card_shodi] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 3 buys the defaeiha_arr card for gems.
            case 3:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.defaeiha_arr[number_card_defaei] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 4 buys the kamyab_hamleiha_arr card for gems.
            case 4:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.kamyab_hamleiha_arr[number_card_hamlei_kamyab] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 5 buys the afsanei_hamleiha_arr card for gems.
            case 5:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.afsanei_hamleiha_arr[number_card_hamlei_afsanei] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;

            // Button 6 buys the avatorha_arr card for gems.
            case 6:
                switch (OptionGen.options_peroperties[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1, 3]) {
                    case 1:
                        price = almas_for_adi;
                        break;
                    case 2:
                        price = almas_for_kamyab;
                        break;
                    case 3:
                        price = almas_for_legn;
                        break;
                    default:

                        break;
                }
                if (OptionGen.itemOfOption_temp.Get<int>("gemNumber") >= price) {
                    option_name = optionGen_in_btnHandler.Option_latin_Name_arr[Sandoogh_in_btnHandler.avatorha_arr[number_card_avator_shoaar] - 1];
                    temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
                    temp_option = temp_option + price_card + (price_card * 1000000);
                    OptionGen.itemOfOption_temp[option_name] = temp_option;
                    OptionGen.itemOfOption_temp["gemNumber"] = (OptionGen.itemOfOption_temp.Get<int>("gemNumber") - price);
                    optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("gemNumber").ToString();
                    StartCoroutine("update_options_on_server_and_Read");
                    if (ejaze_soundPlay) {
                        clip_number = 0;
                        ejaze_soundPlay = false;
                        StartCoroutine("sound_play");
                    }
                }
                else {
                    Panel_almas_kafi_nist.SetActive(true);
                    total_in_btnHandler.help_kharid_seke_va_almas_morabi();
                }
                break;
        }
    }

    /// <summary>
    /// Buys an option by its 1-based id instead of by shop slot, so it does not depend on
    /// cardha_in_shop. A number_card of 4 refers to Option_latin_Name_arr[3]. Compared with the
    /// slot methods the two locals swap roles: price_card is the coin cost and price (3) is the
    /// amount added.
    /// </summary>
    public void kharid_option_ba_seke2(int number_card) {
        long temp_option; string option_name; int price = 3;
        int price_card = 50;
        // The latin name selects a per-option base coin cost from the switch below.
        option_name = optionGen_in_btnHandler.Option_latin_Name_arr[number_card - 1];
        switch (option_name) {
            case "Separ_sade1":
                // Each base cost is multiplied by darsad_takhfif_1, and the int cast truncates
                // toward zero. 150 × 0.9 gives 135, and 99 × 0.5 = 49.5 becomes 49.
                price_card = (int)(coin_for_kharid_Separ_sade1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "Separ_ghodrati1":
                price_card = (int)(coin_for_kharid_Separ_ghodrati1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "darvazeban_hang":
                price_card = (int)(coin_for_kharid_darvazeban_hang * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "narenjak_doodza1":
                price_card = (int)(coin_for_kharid_narenjak_doodza1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "roghan_dar_masir":
                price_card = (int)(coin_for_kharid_roghan_dar_masir * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "narenjak_enfejari1":
                price_card = (int)(coin_for_kharid_narenjak_enfejari1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "laser1":
                price_card = (int)(coin_for_kharid_laser1 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "chizkhor_kardan_bazikon":
                price_card = (int)(coin_for_kharid_chizkhor_kardan_bazikon * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "parandeye_shytoon":
                price_card = (int)(coin_for_kharid_parandeye_shytoon * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "ghate_barghe_varzeshga":
                price_card = (int)(coin_for_kharid_ghate_barghe_varzeshga * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "jadoogar2":
                price_card = (int)(coin_for_kharid_jadoogar2 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "zarib_zed_separ2":
                price_card = (int)(coin_for_kharid_zarib_zed_separ2 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "shodi_gun":
                price_card = (int)(coin_for_kharid_shodi_gun * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "shodi_gitar":
                price_card = (int)(coin_for_kharid_shodi_gitar * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "shodi_tratcor":
                price_card = (int)(coin_for_kharid_shodi_tratcor * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "shodi_f14":
                price_card = (int)(coin_for_kharid_shodi_f14 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            case "shodi_cr7":
                price_card = (int)(coin_for_kharid_shodi_cr7 * optionGen_in_btnHandler.darsad_takhfif_1);
                break;
            default:
                // Names not listed here cost a flat 80 coins, with no darsad_takhfif_1 scaling.
                price_card = 80;
                break;
        }
        // Same at-least check as the slot purchases, made against the scaled cost.
        if (OptionGen.itemOfOption_temp.Get<int>("coinNumber") >= price_card) {
            // Looks up the same name again from the same index, so option_name is unchanged.
            option_name = optionGen_in_btnHandler.Option_latin_Name_arr[number_card - 1];
            temp_option = OptionGen.itemOfOption_temp.Get<int>(option_name);
            // Adds 3 + 3,000,000. A stored 2,000,001 becomes 5,000,004.
            temp_option = temp_option + price + (price * 1000000);
            OptionGen.itemOfOption_temp[option_name] = temp_option;
            // Subtracts the scaled cost. 135 taken from 500 coins leaves 365 in coinNumber and on
            // the label.
            OptionGen.itemOfOption_temp["coinNumber"] = (OptionGen.itemOfOption_temp.Get<int>("coinNumber") - price_card);
            optionGen_in_btnHandler.txt_coin.text = OptionGen.itemOfOption_temp.Get<int>("coinNumber").ToString();
            // Saves through the same coroutine the gem path uses, not through the direct call the
            // coin slot path uses.
            StartCoroutine("update_options_on_server_and_Read");
            // Reports the purchase to group_mgr_in_btnHan with the category "Option" and the
            // option's latin name. The slot purchases make no such call.
            group_mgr_in_btnHan.start_Post_KharidEverything("Option", option_name);
            if (ejaze_soundPlay) {
                clip_number = 0;
                ejaze_soundPlay = false;
                StartCoroutine("sound_play");
            }
            // Writes "yes" under niaz_be_updateUser in PlayerPrefs, so the mark outlasts the
            // session for any code that reads that key.
            PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        }
        else {
            // On a shortfall this method records its own name in str_panel_faAl_ghabli and opens
            // the coin shop panel, instead of the not-enough panels the slot methods use. The
            // store is left untouched.
            str_panel_faAl_ghabli = "kharid_option_ba_seke2";
            show_panel_shop_coin_shenavar();
        }
    }
}
