/*
 * Tests the items screen and the shop. Most tests build a saved profile, set coins and gems in
 * PlayerPrefs and then restart on the same prefs file, so the values are read at start. They buy
 * or upgrade through btn_Handeler and OptionGen commands and check the stored numbers, the labels,
 * the scene and which purchases were posted to the server. Some check that the effects stay after
 * another restart, and one checks that nothing changes when coins or gems are too few.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemsShopTests
{
    // The menu of a profile from the first start, restarted with these coins and gems.
    static void Rich(int coins, int gems)
    {
        Play.Fresh();
        // The button's argument 1 saves the team and the default item values, giving a profile
        // that later restarts can load.
        Play.Run("frames 20", "click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 1", "frames 20");
        PlayerPrefs.SetString("coinNumber", coins.ToString());
        PlayerPrefs.SetString("gemNumber", gems.ToString());
        // Coins and gems are changed only in the saved file, so the restart is what puts them into
        // the game.
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
    }

    /// <summary>
    /// Values are stored as strings; parsing fails when the key is missing or not numeric.
    /// </summary>
    static long Pref(string key) => long.Parse(PlayerPrefs.GetString(key));

    [Fact]
    public void Items_screen_lists_the_items_and_an_upgrade_spends_coins_and_cards_and_raises_the_level()
    {
        Rich(1000, 5);
        Play.Run("click OptionGen.show_panel_option", "seconds 0.5");
        Assert.Equal(("active", "inactive", "inactive"), (Play.Show("OptionGen.Scrol_myOption_and_disOption"), Play.Show("btn_Handeler.main_form"), Play.Show("OptionGen.panel_shop")));
        var masraf = (int[])Play.Get("OptionGen.options_value_masraf");
        // Indexes 0 to 2 and 37 of the table are pinned to known values.
        Assert.Equal(new[] { 999, 127, 999 }, masraf.Take(3));
        Assert.Equal(1, masraf[37]);
        // Buying item 17 with coins stores 3102003 under Separ_sade1.
        Play.Run("click btn_Handeler.kharid_option_ba_seke2 17", "seconds 3");
        Assert.Equal(3102003, Pref("Separ_sade1"));

        // The shield's card on the items screen: count 3, level 1, 20 coins to upgrade; its button picks it for the upgrade.
        Assert.Equal(("\"3\"", "\"1\"", "20"), (Play.Show(Shield() + ".txt_OptionValue"), Play.Show(Shield() + ".txt_OptionLevel"), Play.Show(Shield() + ".str_CoinForLevelUp")));
        Play.Run("press " + Shield() + ".btn_info_Option2");
        Assert.Equal("\"3\"", Play.Show("OptionGen.ResultText"));
        // The upgrade changes the stored value to 1202003.
        Play.Run("click OptionGen.ertegha_option", "frames 30");
        Assert.Equal(1202003, Pref("Separ_sade1"));
        // 1000 minus 150 for the purchase and 20 for the upgrade leaves 830, which is also the
        // label checked below.
        Assert.Equal(1000 - 150 - 20, Pref("coinNumber"));
        // The value for currentValueTajrobe goes from 1 to 4.
        Assert.Equal(1 + 3, Pref("currentValueTajrobe"));
        Assert.Equal(1, Play.Scene);
        Assert.Equal("\"2\"", Play.Show(Shield() + ".txt_OptionLevel"));
        Assert.Equal("\"830\"", Play.Show("OptionGen.txt_coin"));
    }

    [Fact]
    public void The_items_load_to_the_end_when_every_item_has_a_count()
    {
        Play.Fresh();
        Play.Run("frames 20", "click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 1", "frames 20");
        // Each stored 4- or 6-digit number that is a multiple of 1000 is raised by one, for
        // example "104000" to "104001".
        foreach (var (key, value) in PlayerPrefs.All().ToList())
            if (value is string s && s.Length is 4 or 6 && long.TryParse(s, out var n) && n % 1000 == 0) PlayerPrefs.SetString(key, (n + 1).ToString());
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        // A value of 2 means that reading the items ran to the end.
        Assert.Equal(2, Play.Get("OptionGen.vaziate_darkhaste_Read_Option"));
    }

    // The scene's card of an item on the items screen, as a path for the start's commands.
    static string Card(string item) => "OptionClass#" + Engine.InScene(typeof(OptionClass)).Cast<OptionClass>().ToList().FindIndex(c => c.latin_Name == item);
    /// <summary>
    /// Like every Card path, it holds the index of the first matching OptionClass found in the
    /// scene, or -1 when none has that name.
    /// </summary>
    static string Shield() => Card("Separ_sade1");

    [Fact]
    public void The_chosen_avatar_stays_after_a_shop_visit_a_purchase_and_a_restart()
    {
        Play.InMenu();
        // Choosing avatar 3 and then visiting and buying in the shop must not change the choice.
        Play.Run("click OptionGen.select_avatar 3", "click btn_Handeler.cardha_in_shop", "click btn_Handeler.kharid_option_ba_seke 6", "frames 3");
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        // The stored index is 2 for the choice made with argument 3.
        Assert.Equal(2, Play.Get("OptionGen.myAvator_current"));
        Assert.Equal("sprite avator_perspolis_imgs2", Play.Show("OptionGen.myAvator_current_img"));
    }

    [Fact]
    public void Shop_cards_for_coins_and_gems_spend_the_price_raise_the_drawn_item_and_keep_it_after_a_restart()
    {
        Rich(1000, 100);
        Play.Run("click btn_Handeler.cardha_in_shop");
        Assert.InRange((int)Play.Get("btn_Handeler.number_card_bazikon"), 1, 3);
        var b = (btn_Handeler)Commands.Instance("btn_Handeler");
        // The drawn card numbers are one-based positions into the box arrays, hence the - 1 before
        // looking up the item name.
        var avatar = b.optionGen_in_btnHandler.Option_latin_Name_arr[b.Sandoogh_in_btnHandler.avatorha_arr[(int)Play.Get("btn_Handeler.number_card_avator_shoaar")] - 1];
        var kamyab = b.optionGen_in_btnHandler.Option_latin_Name_arr[b.Sandoogh_in_btnHandler.kamyab_hamleiha_arr[(int)Play.Get("btn_Handeler.number_card_hamlei_kamyab")] - 1];
        var (a0, k0) = (Pref(avatar), Pref(kamyab));
        // Prices are read from the card labels before buying, because the drawn cards vary.
        var (coins, gems) = (int.Parse(b.txt_coin_avatar.text), int.Parse(b.txt_coin_hamlei_kamyab.text));
        Play.Run("click btn_Handeler.kharid_option_ba_seke 6", "click btn_Handeler.kharid_option_ba_almas_dar_shop 4", "frames 5");
        // Each bought card adds 20000020 to the item's stored value.
        Assert.Equal(a0 + 20000020, Pref(avatar));
        Assert.Equal(k0 + 20000020, Pref(kamyab));
        Assert.Equal(1000 - coins, Pref("coinNumber"));
        Assert.Equal(100 - gems, Pref("gemNumber"));
        Play.Run("click btn_Handeler.kharid_option_ba_almas shodi_adi2", "frames 5");
        Assert.Equal(101999 + 20000020, Pref("shodi_adi2"));
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        // After the restart the loaded item table holds the raised value.
        Assert.Equal(a0 + 20000020, OptionGen.itemOfOption_temp.Get<long>(avatar));
        Assert.Equal("\"" + (1000 - coins) + "\"", Play.Show("OptionGen.txt_coin"));
    }

    [Fact]
    public void Gems_buy_coins_and_special_players_coins_buy_players_and_power_ups_and_the_server_hears_of_it()
    {
        Rich(3000, 900);
        Play.Run("click btn_Handeler.kharid_coin 500", "frames 100");
        // 500 gems turn 3000 coins into 13000 and leave 900 - 500 = 400 gems.
        Assert.Equal((13000, 400), (Pref("coinNumber"), Pref("gemNumber")));
        Assert.Equal(("\"13000\"", "\"400\""), (Play.Show("OptionGen.txt_coin"), Play.Show("OptionGen.txt_gem")));
        Play.Run("click btn_Handeler.kharid_bazikon_vizhe 370", "click btn_Handeler.kharid_zaman_ezafe_penalty 10", "frames 3");
        // Paying 370 and then 10 gems leaves 400 - 370 - 10 = 20.
        Assert.Equal((6100, 20), (Pref("bazikonGirl1"), Pref("gemNumber")));
        Assert.Equal("\"20\"", Play.Show("OptionGen.txt_gem"));
        Play.Run("click btn_Handeler.kharid_bazikon_vizhe2 5200", "frames 5", "click btn_Handeler.kharid_option_ba_seke2 37", "frames 5");
        Assert.Equal(6100 + 999, Pref("bazikonGirl1"));
        Assert.Equal(104000 + 3000003, Pref("laser1"));
        // The coins left are 13000 - 5200 - 80 = 7720, which matches the label.
        Assert.Equal(13000 - 5200 - 80, Pref("coinNumber"));
        Assert.Equal("\"7720\"", Play.Show("OptionGen.txt_coin"));
        var posts = GameServer.Requests.Where(r => r.endpoint == "addKharidEverything").Select(r => r.fields["kharidCategory"] + " " + r.fields["kharid_type"]);
        // Only the special player and the laser power-up are posted; buying coins and the penalty
        // time are not.
        Assert.Equal(new[] { "BazikonP bazikonGirl1", "Option laser1" }, posts);
    }

    [Fact]
    public void With_too_few_coins_or_gems_nothing_is_spent_and_the_coin_shop_or_a_not_enough_panel_opens_also_for_an_upgrade()
    {
        // The profile keeps its default coins and gems, and only shodi_gitar is set to 304001.
        Play.InMenu(("shodi_gitar", "304001"));
        Play.Run("press " + Card("shodi_gitar") + ".btn_info_Option2", "click OptionGen.ertegha_option");
        // Each of these costs more than the 150 coins or 5 gems held, so each one fails.
        Play.Run("click btn_Handeler.kharid_coin 80", "click btn_Handeler.kharid_option_ba_almas laser1", "click btn_Handeler.kharid_bazikon_vizhe2 1500", "frames 3");
        Assert.Equal("active", Play.Show("btn_Handeler.Panel_almas_kafi_nist"));
        Assert.Equal("active", Play.Show("btn_Handeler.Panel_coin_kafi_nist"));
        Play.Run("click btn_Handeler.kharid_option_ba_seke2 27", "seconds 1");
        // Item 27 can't be paid for, so the shop background closes and the failed command is
        // remembered by name.
        Assert.Equal(("inactive", "kharid_option_ba_seke2"), (Play.Show("btn_Handeler.shop_bg"), Play.Show("btn_Handeler.str_panel_faAl_ghabli")));
        // All balances and item values stay as they were.
        Assert.Equal((150, 5, 104000, 304001), (Pref("coinNumber"), Pref("gemNumber"), Pref("laser1"), Pref("shodi_gitar")));
        // The upgrade price of 400 shown on the card is more than the 150 coins, so the upgrade is
        // refused too.
        Assert.Equal("400", Play.Get(Card("shodi_gitar") + ".str_CoinForLevelUp"));
        Assert.Equal(1, Play.Scene);
        Assert.DoesNotContain(GameServer.Requests, r => r.endpoint == "addKharidEverything");
    }
}
