/*
 * Runs the menu scene through the Play harness to check lives, the inbox, the daily and level
 * chests, the timed chest and the daily challenge. Each test seeds PlayerPrefs keys through
 * Play.InMenu, sends click, key and time commands, and reads results back from prefs, the
 * OptionGen item store and the shown widgets. "seconds" and "frames" advance time, and Play.Fresh
 * reloads from the saved prefs file to stand for a restart. The coin sums asserted here all take a
 * starting balance of 150.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LivesChestsTests
{
    /// <summary>
    /// Unix seconds, the same unit in which the test writes the timer end keys.
    /// </summary>
    static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    /// <summary>
    /// Coins come from OptionGen's item store rather than PlayerPrefs, so a purchase shows up here
    /// as soon as the store changes.
    /// </summary>
    static int Coins => OptionGen.itemOfOption_temp.Get<int>("coinNumber");
    static int Hearts => PlayerPrefs.GetInt("heartPlayerMarhaleii");

    [Fact]
    public void Lives_come_back_over_time_with_a_countdown_and_for_100_coins_and_too_few_coins_open_the_shop()
    {
        // The heart timer's end is set 1790 seconds in the past with two hearts. The assertions
        // expect one heart on entry, a fourth after 12 more seconds, and then a new countdown
        // starting at "29:".
        Play.InMenu(("heartPlayerMarhaleii", 2), ("heartTimer_on3", 1), ("end_heartTimer", (Now - 1790).ToString()));
        Assert.Equal(3, Hearts);
        Assert.StartsWith("\"0:", Play.Show("timer_heart.txt_Time_remaining"));
        Play.Run("seconds 12");
        Assert.Equal(4, Hearts);
        Assert.Equal("\"4\"", Play.Show("OptionGen.txt_heart"));
        Assert.StartsWith("\"29:", Play.Show("timer_heart.txt_Time_remaining"));
        // Buying a refill from 150 coins leaves 50 and five hearts, and it switches the heart
        // timer off.
        Play.Run("click btn_Handeler.pardakht_coin_for_refill_heart");
        Assert.Equal((5, 50, 0), (Hearts, Coins, PlayerPrefs.GetInt("heartTimer_on3")));
        // A lost level drops the count to 4. A second refill with only 50 coins changes nothing
        // and opens the shop instead.
        Play.Run("click Main_marhaleHA.vaght_tamamShod", "click btn_Handeler.pardakht_coin_for_refill_heart");
        Assert.Equal((4, 50), (Hearts, Coins));
        Assert.Equal("active", Play.Show("btn_Handeler.Scrol_Shop"));
    }

    [Fact]
    public void Inbox_hearts_from_the_server_are_claimed_by_the_tapped_row_and_refused_at_full_lives()
    {
        // The server folder is swapped for this test and restored in finally, so later tests see
        // the default server data.
        var old = GameServer.Folder;
        try
        {
            GameServer.Folder = ServerFolder.With("displayInbox", "7;Ali~8;Reza~");
            // Range(2, 9) yields 2 to 10, so slots heart2 to heart10 hold the "---" marker and
            // only heart1 is preset.
            var slots = Enumerable.Range(2, 9).Select(i => ("heart" + i, (object)"---"));
            Play.InMenu(slots.Append(("heart1", "SandooghSetare")).Append(("heartPlayerMarhaleii", 3)).ToArray());
            Play.Run("click inboxList.Read_Inbox", "seconds 2");
            // The expected count of 3 matches the two server entries plus the preset heart1 slot.
            Assert.Equal("\"3\"", Play.Show("inboxList.txt_tedad_heart_in_inbox"));
            Assert.Equal("\"Ali\"", Play.Show("heartInboxClass#1.name_user_helped"));
            Play.Run("press heartInboxClass#1.btn_get");
            Assert.Equal(("SandooghSetare", "---", 4), (PlayerPrefs.GetString("heart1"), PlayerPrefs.GetString("heart2"), Hearts));
            // Row 0 fills the fifth heart and clears heart1. The tap on row 2 then meets full
            // lives and is refused, so "Reza" stays stored and one row remains.
            Play.Run("press heartInboxClass#0.btn_get", "press heartInboxClass#2.btn_get");
            Assert.Equal(("---", "Reza", 5), (PlayerPrefs.GetString("heart1"), PlayerPrefs.GetString("heart3"), Hearts));
            Assert.Equal("active", Play.Show("group_mgr.anim_text_error_msg_in_inbox"));
            Assert.Equal("\"1\"", Play.Show("inboxList.txt_tedad_heart_in_inbox"));
            Assert.Contains(GameServer.Requests, r => r.endpoint == "empty_Inbox");
        }
        finally { GameServer.Folder = old; }
    }

    [Fact]
    public void An_inbox_never_filled_gives_no_heart_and_shows_no_rows()
    {
        Play.InMenu(("heartPlayerMarhaleii", 4));
        // Both use buttons and a read on an empty inbox must leave the hearts and the stored
        // counter untouched.
        Play.Run("click btn_Handeler.use_ghalb_inbox", "click btn_Handeler.use_ghalb_inbox_in_kambubJoon_game", "click inboxList.Read_Inbox", "seconds 2");
        Assert.Equal((4, 0), (Hearts, PlayerPrefs.GetInt("tedad_heart_in_inbox1")));
        Assert.Equal("\"0\"", Play.Show("inboxList.txt_tedad_heart_in_inbox"));
        Assert.Empty(Engine.InScene(typeof(heartInboxClass)));
    }

    [Fact]
    public void Infinite_lives_keep_the_count_full_until_their_end_then_a_loss_takes_a_life()
    {
        // The infinite-lives end is 10 seconds ahead, so the 12-second wait below passes it.
        Play.InMenu(("HeartInfinityTimer_on3", 1), ("end_HeartInfinityTimer", (Now + 10).ToString()));
        Assert.Equal("active", Play.Show("timerHeartInfinity.img_Infinity.gameObject"));
        Play.Run("click Main_marhaleHA.vaght_tamamShod");
        Assert.Equal(5, Hearts);
        Play.Run("seconds 12");
        Assert.Equal(0, PlayerPrefs.GetInt("HeartInfinityTimer_on3"));
        Assert.Equal("inactive", Play.Show("timerHeartInfinity.img_Infinity.gameObject"));
        Play.Run("click Main_marhaleHA.vaght_tamamShod");
        Assert.Equal(4, Hearts);
    }

    [Fact]
    public void The_daily_reward_reveals_its_cards_and_pays_the_one_card_tapped_as_it_shows()
    {
        Play.InMenu(("akharinMarhale", 5));
        Assert.Equal("active", Play.Show("daily_Reward.Panel_iconDailyReward_card"));
        // A fixed seed makes the nine dealt cards repeat from run to run.
        UnityEngine.Random.InitState(1);
        Play.Run("click btn_Handeler.Scrol_sandoogh_is_open.SetActive True", "click new_sandoogh.Read_sandoogh_properties_new daily_Reward", "frames 2");
        var cards = Enumerable.Range(0, 9).Select(i => (OptionClass)Play.Get("new_sandoogh.newGoal_daily." + i + ".OptionClass")).ToList();
        var coinCards = cards.Where(c => c.latin_Name == "coinNumber").ToList();
        // The chosen coin card differs in value from the last coin card, so the credited amount
        // shows which card paid.
        var pick = coinCards.First(c => c.txt_OptionValue.text != coinCards.Last().txt_OptionValue.text);
        int k = cards.IndexOf(pick);
        // A second tap on the next card, where (k + 1) % 9 wraps 8 to 0, must pay nothing. Coins
        // should end at 150 plus the picked card's value.
        Play.Run("click new_sandoogh.btn_SelectOption new_sandoogh.newGoal_daily." + k, "click new_sandoogh.btn_SelectOption new_sandoogh.newGoal_daily." + (k + 1) % 9, "seconds 5");
        Assert.Equal(150 + int.Parse(pick.txt_OptionValue.text), Coins);
        Assert.Equal("active", Play.Show("ejra_mohtaayeSandugh.btn_edame"));
        Play.Run("click daily_Reward.DailyReward_card_done");
        Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("last_Daily_Reward"));
        Assert.Equal("inactive", Play.Show("daily_Reward.Panel_iconDailyReward_card"));
        // A day of the year later than today's was claimed last year: the icon shows again.
        PlayerPrefs.SetInt("last_Daily_Reward", DateTime.Now.DayOfYear + 1);
        // Reloading from the saved prefs stands for the next launch of the game.
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        Assert.Equal("active", Play.Show("daily_Reward.Panel_iconDailyReward_card"));
    }

    [Fact]
    public void After_a_level_the_star_and_level_chests_fill_and_each_opened_chest_credits_its_cards()
    {
        // Three stars from the last level are added to a star chest count of 28, giving 31. That
        // should fill the star chest, leave the level chest at 0, and advance the level from 9 to
        // 10.
        Play.InMenu(("akharinMarhale", 9), ("starMarhaleGHabl", 3), ("SandughSetare_Number", 28), ("N_marhale_cup", 100));
        Play.Run("seconds 10");
        Assert.Equal((31, 10), (PlayerPrefs.GetInt("SandughSetare_Number"), PlayerPrefs.GetInt("akharinMarhale")));
        Assert.Equal((1f, 0f), ((float)Play.Get("SandooghSetare.Image.fillAmount"), (float)Play.Get("SandooghMarhale.Image.fillAmount")));
        // Every item at the full count of 999: a card's gain keeps the record's level and arena digits.
        var items = (string[])Play.Get("OptionGen.Option_latin_Name_arr");
        // For example, 123456 becomes 123000 + 999 = 123999.
        foreach (var n in items) OptionGen.itemOfOption_temp[n] = OptionGen.itemOfOption_temp.Get<long>(n) / 1000 * 1000 + 999;
        // Distinct guards ToDictionary, which throws on a repeated name.
        var full = items.Distinct().ToDictionary(n => n, n => OptionGen.itemOfOption_temp.Get<long>(n));
        foreach (var (chest, slots) in new[] { ("SandooghSetare", "newGoal__setare"), ("sandugh_marhaleii", "newGoal_marhalei") })
        {
            // Balances are taken before each chest opens, so the check covers only that chest's
            // three cards.
            int coins = Coins, gems = OptionGen.itemOfOption_temp.Get<int>("gemNumber");
            Play.Run("click new_sandoogh.Read_sandoogh_properties_new " + chest, "frames 2");
            var cards = Enumerable.Range(0, 3).Select(i => (OptionClass)Play.Get("new_sandoogh." + slots + "." + i + ".OptionClass")).ToList();
            int Sum(string kind) => cards.Where(c => c.latin_Name == kind).Sum(c => int.Parse(c.txt_OptionValue.text));
            Assert.Equal((coins + Sum("coinNumber"), gems + Sum("gemNumber")), (Coins, OptionGen.itemOfOption_temp.Get<int>("gemNumber")));
            foreach (var item in cards.Select(c => c.latin_Name).Where(full.ContainsKey))
            {
                long v = OptionGen.itemOfOption_temp.Get<long>(item);
                // For 123999 the compared digits are 123999 / 100000 % 10 = 1 and 123999 / 1000 %
                // 10 = 3, and the remainder must stay 999.
                Assert.Equal((full[item] / 100000 % 10, full[item] / 1000 % 10, 999L), (v / 100000 % 10, v / 1000 % 10, v % 1000));
            }
        }
    }

    [Fact]
    public void The_timed_chest_counts_each_return_from_a_won_level_opens_on_the_fifth_and_then_stops_counting()
    {
        Play.InMenu();
        // A won level leaves its stars; the menu's next start counts one step.
        void WonLevel() { PlayerPrefs.SetInt("starMarhaleGHabl", 1); Play.Fresh(PlayerPrefs.FilePath); Play.Run("frames 30", "seconds 10"); }
        // Four returns fill the timed chest partway. It stays closed and only its particle shows.
        for (int i = 0; i < 4; i++) WonLevel();
        Assert.Equal(("inactive", "active"), (Play.Show("Main_marhaleHA.SandughBordZ_open"), Play.Show("Main_marhaleHA.particleSandughBordZ")));
        // The fifth return opens the chest. The sixth must leave the count at 5.
        WonLevel();
        WonLevel();
        Assert.Equal("active", Play.Show("Main_marhaleHA.SandughBordZ_open"));
        Assert.Equal((5, 1), (PlayerPrefs.GetInt("tedadbord_dar_timeTaiinSHode"), PlayerPrefs.GetInt("SandughBordZamandar_open")));
    }

    [Fact]
    public void The_daily_challenge_follows_the_weekday_and_its_reward_pays_100_once_and_is_posted()
    {
        Play.InMenu();
        var day = DateTime.Now.DayOfWeek;
        // The expected index is (DayOfWeek + 2) % 7, so Saturday (6) gives 1 and Friday (5) gives
        // 0. On Friday the challenge icon is hidden.
        Assert.Equal(((int)day + 2) % 7, PlayerPrefs.GetInt("chaleshRuzane_active"));
        Assert.Equal(day == DayOfWeek.Friday ? "inactive" : "active", Play.Show("chalesh_mgr.panel_icon_chalesh"));
        Play.Run("click chalesh_mgr.show_chalesh_Ruzane");
        Assert.Equal(("active", "inactive"), (Play.Show("chalesh_mgr.Panel_tozih_Active_chalesh_Ruzane"), Play.Show("ruzane_chalesh.tozih_chalesh")));
        // The description stays hidden at the starting level. It is expected only after level 6 is
        // reached and the game restarts.
        PlayerPrefs.SetInt("akharinMarhale", 6);
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30", "click chalesh_mgr.show_chalesh_Ruzane");
        long left = (long)Play.Get("timer_chalesh.time_remaining_second");
        Play.Run("seconds 3");
        Assert.Equal("active", Play.Show("ruzane_chalesh.tozih_chalesh"));
        Assert.True(left > 0);
        // Three simulated seconds may cross two or three whole-second ticks, so either drop is
        // accepted.
        Assert.InRange((long)Play.Get("timer_chalesh.time_remaining_second"), left - 3, left - 2);
        Play.Run("click chalesh_mgr.daryaft_jayeze", "frames 5");
        // 250 is the starting 150 plus the 100 reward.
        Assert.Equal(250, Coins);
        Assert.Equal((DateTime.Now.DayOfYear, "false"), (PlayerPrefs.GetInt("numChalesh_done"), PlayerPrefs.GetString("timer_on_chalesh")));
        Assert.False(((UnityEngine.UI.Button)Play.Get("chalesh_mgr.btn_daryaft_jayeze")).interactable);
        // The posted name uses DayOfWeek's English name, for example "Chalesh_Monday".
        Assert.Contains(GameServer.Requests, r => r.endpoint == "addTur_Chalesh_Result3" && r.fields["rewardTurChalesh"] == "100" && r.fields["name_Tur_Chalesh"] == "Chalesh_" + day);
    }
}
