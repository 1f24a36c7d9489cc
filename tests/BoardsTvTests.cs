/*
 * Drives the game after Play.InMenu with Play.Run command strings (clicks, frame counts, seconds)
 * and checks what it shows, saves and sends for leaderboards and the profile, clan battles and the
 * YTZ cup, the star tournament, TV news and the pack offer. Serve writes each canned reply as a
 * text file named after its endpoint into a new temp folder and points GameServer.Folder at it
 * while the body runs; the WWW stub answers requests through GameServer. Checks read the UI
 * through Play.Show and Play.Get, list rows as children of the list object, and the sent forms
 * through GameServer.Requests. PlayerPrefs set by a test are saved to their file at once, so the
 * game reads them in the following steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Leaderboards and profile, clan battle / YTZ cup / star tournament, TV news, pack offer.
public class BoardsTvTests
{
    /// <summary>
    /// The files array alternates endpoint name and reply text: ("myRank", "5;x;...") becomes
    /// myRank.txt holding that text, and an odd count throws IndexOutOfRangeException on the last
    /// name. The earlier folder is restored in finally even when an assert fails, so code after the
    /// block no longer reads this folder.
    /// </summary>
    static void Serve(Action body, params string[] files)
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        for (int i = 0; i < files.Length; i += 2) File.WriteAllText(Path.Combine(dir, files[i] + ".txt"), files[i + 1]);
        var old = GameServer.Folder;
        GameServer.Folder = dir;
        try { body(); } finally { GameServer.Folder = old; }
    }

    /// <summary>
    /// Takes child i of the named list's transform; an index past the rows throws from the child
    /// list, unless the list object is a placeholder, in which case Transform.GetChild makes empty
    /// children instead.
    /// </summary>
    static T Row<T>(string list, int i) => ((Component)Play.Get(list)).transform.GetChild(i).GetComponent<T>();
    static int Rows(string list) => ((Component)Play.Get(list)).transform.childCount;
    /// <summary>
    /// The latest request sent to that endpoint; Enumerable.Last throws InvalidOperationException
    /// when there was none, so a request the game never sent fails the test right here.
    /// </summary>
    static ServerRequest Last(string endpoint) => GameServer.Requests.Last(r => r.endpoint == endpoint);
    /// <summary>
    /// Lowercase hex MD5 of the UTF-8 text, the form in which the asserts compare the hash fields
    /// the game sends.
    /// </summary>
    static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
    /// <summary>
    /// A substring match over every log line, so the expected text may sit inside the longer
    /// "Exception: " line that Debug.LogException builds.
    /// </summary>
    static bool Logged(string s) => Debug.logs.Any(l => l.Contains(s));

    [Fact]
    public void Leaderboards_profile_rewards_and_high_scores_fill_from_the_replies()
    {
        Play.InMenu();
        var me = PlayerPrefs.GetString("code_user");
        // Read before any reply is served: the player's displayUserCtrl row carries 100 and 5, and
        // the asserts expect exactly these added, not the 999s of the other user's row.
        long coins = OptionGen.itemOfOption_temp.Get<long>("coinNumber"), gems = OptionGen.itemOfOption_temp.Get<long>("gemNumber");
        Serve(() =>
        {
            Play.Run("click group_mgr.start_GetScores_UsersLeader", "frames 2");
            // One row for each of the two entries in the displayUsersLeader reply.
            Assert.Equal(2, Rows("userleaderList"));
            Assert.Equal("Tigers", Row<userleaderClass>("userleaderList", 0).txt_GRP.text);
            // Row 1 comes from the reply's second entry, whose code is the player's own code_user,
            // so it gets the highlighted background.
            Assert.Equal("bg_row_leaderBoard_me", Row<userleaderClass>("userleaderList", 1).bg_rank2.sprite.name);
            Assert.Equal("\"5\"", Play.Show("myRank.txt_Rank_Me"));
            // Invoking row 0's button picks user u1, so the displayProfile request sent next
            // carries code_user "u1".
            Row<userleaderClass>("userleaderList", 0).btn_user_touch.onClick.Invoke();
            Play.Run("click group_mgr.my_displayHonor_in_LeaderBoard", "frames 2");
            Assert.Equal("u1", Last("displayProfile").fields["code_user"]);
            Assert.Equal("\"Ali\"", Play.Show("group_mgr.txt_UserName_in_profile"));
            Assert.Equal("\"4\"", Play.Show("profile_mgr.cupPack_starBoronz_num_txt"));
            Assert.Equal("\"35%\"", Play.Show("profile_mgr.txt_sumOf_WinOnline"));
            Assert.Equal("[active, active, inactive, active, inactive, inactive, inactive]", Play.Show("profile_mgr.Perspolis_img"));

            Play.Run("click group_mgr.start_GetScores_GrpsLeader", "frames 2");
            Assert.Equal(2, Rows("grpleaderList"));
            Assert.Equal("\"Mine\"", Play.Show("myRankGRP.txt_GRP_Me"));

            Play.Run("click group_mgr.startdisplayUserCtrl", "click group_mgr.startmyRankCupStep", "click group_mgr.startPost_Profile", "frames 2");
            Assert.Equal($"\"{coins + 100}\"", Play.Show("OptionGen.txt_coin"));
            Assert.Equal($"\"{gems + 5}\"", Play.Show("OptionGen.txt_gem"));
            Assert.Equal(3, PlayerPrefs.GetInt("akharinMarhale"));
            Assert.Equal("\"42\"", Play.Show("myRankCupStep.txt_myRank"));
            var post = Last("addProfile");
            // timeSubmit is taken from the sent form itself, so the check holds whatever time the
            // game used: the MD5 of code_user, then timeSubmit, then the fixed key text.
            Assert.Equal(Md5(me + post.fields["timeSubmit"] + "YOUR_SECRET_KEY"), post.fields["hash"]);

            Play.Run("click HSController.startGetScores", "click HSController.startGetScores_haftegi", "click HSController.test", "frames 2");
            Assert.Equal("Sara", ((Text[])Play.Get("btnRelateBacktory.txt_name_Top"))[1].text);
            Assert.Equal("40", ((Text[])Play.Get("btnRelateBacktory.txt_cup_Top_haftegi"))[1].text);
            Assert.Equal(Md5("test_add2160YOUR_SECRET_KEY"), Last("addscore14").fields["hash"]);
        },
        "displayUsersLeader", $"u1;Ali;x;Tigers;12;30;1;~{me};Me;x;....;0;7;3;~", "myRank", "5;x;Me;....;9;4;~",
        "displayHonor", "setare3;4;~Chalesh_Sunday1;2;~", "displayProfile", "u1;1;2;1;5;20;7;5;6;40;12;3;4;30;55;60;8;9;100;2;18;~",
        "displayGroupsLeader", "g1;Lions;900;~g2;Eagles;450;~", "myRankGRP", "7;g9;Mine;120;~",
        "displayUserCtrl", $"{me};100;5;2;~other;999;999;9;~", "myRankCupStep", $"42;{me};7;~",
        "display8", "Ali;120-Sara;90-", "display_h_zoj", "Zed;50-Yas;40-", "display_h_fard", "Zed;50-Yas;40-");
    }

    [Fact]
    public void An_empty_board_adds_no_rows_and_a_short_clan_row_stops_at_its_missing_field()
    {
        Play.InMenu();
        Serve(() =>
        {
            // Only displayGroupsLeader gets a reply in this test; the users board adds no rows yet
            // still goes on to request myRank.
            Play.Run("click group_mgr.start_GetScores_UsersLeader", "frames 2");
            Assert.Equal(0, Rows("userleaderList"));
            Assert.Contains(GameServer.Requests, r => r.endpoint == "myRank");
            Play.Run("click group_mgr.start_GetScores_GrpsLeader", "frames 2");
            // "g1;Lions~" has only two fields, so reading a later one throws inside
            // set_radifha_grpleader; the test expects it in the log rather than out of Play.Run,
            // and the row already holds its name.
            Assert.True(Logged("IndexOutOfRangeException: Index was outside the bounds of the array. at grpleaderList.set_radifha_grpleader"));
            Assert.Equal("Lions", Row<grpleaderClass>("grpleaderList", 0).txt_GRP.text);
        }, "displayGroupsLeader", "g1;Lions~");
    }

    [Fact]
    public void Clan_battle_scores_members_and_the_YTZ_cup_go_to_and_from_the_server()
    {
        Play.InMenu();
        var me = PlayerPrefs.GetString("code_user");
        // Saved before the requests, so the clan code gA and both metrics are what the game reads;
        // metrix1 of 7 comes back in the update form.
        PlayerPrefs.SetString("code_GRP", "gA");
        PlayerPrefs.SetInt("number_of_member", 12);
        PlayerPrefs.SetInt("metrix1", 7);
        PlayerPrefs.SetInt("metrix2_YTZ", 4);
        Serve(() =>
        {
            Play.Run("click group_mgr.start_getCurrTime_just", "click group_mgr.startdisplayMyGrpBattle", "click group_mgr.startdisplaymyYTZcup", "frames 20",
                "click group_mgr.start_displayResultMyGrpBattle", "seconds 1.5");
            Assert.Equal("\"300\"", Play.Show("resultGrpBattle.txt_My_metrix1"));
            // In the result reply gA has 40 in its third field against gB's 60, and the player's
            // clan text for that figure is expected red.
            Assert.Equal(Color.red, ((Text)Play.Get("resultGrpBattle.txt_My_metrix2")).color);
            Play.Run("click group_mgr.Show_UsersOfGrpBattle metrix1", "seconds 1.5");
            var (up, down) = (Row<userLeaderBattleClass>("userLeaderBattleList", 0), Row<userLeaderBattleClass>("userLeaderBattleList", 1));
            Assert.Equal((0.5f, "% 50 +"), (up.fill_green_impression.fillAmount, up.txt_percent_impression.text));
            // Fill amounts are floats, so the red fill is rounded to three places before it is
            // compared with 0.4.
            Assert.Equal((0.4f, "% 40 -"), ((float)Math.Round(down.fill_red_impression.fillAmount, 3), down.txt_percent_impression.text));
            Play.Run("click group_mgr.startdisplayUsersOfGrpBattle 2", "click group_mgr.startupdateUserInGrpBattle", "click group_mgr.startupdateUserInYTZcup", "seconds 3");
            // Argument 2 asks for the second clan of battle "77;gA;gB", so the request carries gB.
            Assert.Equal("gB", Last("displayUsersOfGrpBattle").fields["code_GRP"]);
            var post = Last("updateUserInGrpBattle");
            // id_Battle 77 comes from displayMyGrpBattle, metrix1 7 from the PlayerPrefs set
            // above, and the hash is the MD5 of code_user + "77" + the key text;
            // metrix1_updateServer then holds 7.
            Assert.Equal(("77", "7", Md5(me + "77YOUR_SECRET_KEY")), (post.fields["id_Battle"], post.fields["metrix1"], post.fields["hash"]));
            Assert.Equal(7, PlayerPrefs.GetInt("metrix1_updateServer"));
            Assert.Equal(("55", "4"), (Last("updateUserInYTZcup").fields["id_YTZ"], Last("updateUserInYTZcup").fields["metrix2_YTZ"]));
            // Replaces the reply before asking again: a battle id of "x" is expected to log a
            // FormatException while myGrpBattle keeps 77 as a long.
            File.WriteAllText(Path.Combine(GameServer.Folder, "displayMyGrpBattle.txt"), "x;gA;gB;~");
            Play.Run("click group_mgr.startdisplayMyGrpBattle", "frames 20");
            Assert.True(Logged("FormatException") && Play.Get("myGrpBattle.id_Battle").Equals(77L));
        },
        "displayUserPackAndStatus", "1000;9000;2;3;x;x;4;pack;Starter;125500;60005;50;800;20;2;1;3;2;g;m;1;1000;~",
        "displayMyGrpBattle", "77;gA;gB;~", "displayResultMyGrpBattle", "gA;300;40;5;2;~gB;100;60;5;2;~",
        "displayUsersOfGrpBattle", $"u1;Ali;150;~{me};Me;60;~", "displaymyYTZcup", "55;~");
    }

    [Fact]
    public void The_star_tournament_starts_with_the_servers_entrants_and_ranks_the_player_by_stars()
    {
        Play.InMenu();
        PlayerPrefs.SetInt("akharinMarhale", 5);
        // Starts the game again over the same PlayerPrefs file, so the akharinMarhale of 5 set
        // just above is already saved when it starts.
        Play.Fresh(PlayerPrefs.FilePath);
        Serve(() =>
        {
            Play.Run("frames 30", "click group_mgr.start_getCurrTime_onClick_tur", "click group_mgr.start_getCurrTime", "frames 2");
            // The two entrants come from the displayUsersForTur reply, in its order.
            Assert.Equal(("Reza", "Nima", "true"), (PlayerPrefs.GetString("nameHT1"), PlayerPrefs.GetString("nameHT2"), PlayerPrefs.GetString("timer_on_turnoment_star")));
            Assert.Equal("\"5:0:0\"", Play.Show("timer_turnoment_star.txt_Time_remaining"));
            // Moves the tournament start back 3600 s, as if the hour after the 5:0:0 shown above
            // had partly passed.
            PlayerPrefs.SetString("start_Time_Tur", (long.Parse(PlayerPrefs.GetString("start_Time_Tur")) - 3600).ToString());
            // soratHT1 is 8 and every other soratHT is 2; with star_turnoment_user at 5 the
            // expected order is Reza (8), the player (5), Nima (2), so the player's rank is 2.
            for (int i = 1; i <= 9; i++) PlayerPrefs.SetInt("soratHT" + i, i == 1 ? 8 : 2);
            PlayerPrefs.SetInt("star_turnoment_user", 5);
            Play.Run("click group_mgr.start_getCurrTime_reloadTur", "frames 2");
            Assert.Equal("\"2\"", Play.Show("Tur_mgr.txt_rotbeKarbar"));
            var names = (Text[])Play.Get("turnament_enferadi_Marhaleii.txt_name_radif_arr");
            Assert.Equal(new[] { "Reza", PlayerPrefs.GetString("username"), "Nima" }, names.Take(3).Select(t => t.text));
            Play.Run("click group_mgr.start_Post_CreateTurChaleshResult", "frames 1");
            Assert.Equal("setare", Last("addTur_Chalesh_Result3").fields["name_Tur_Chalesh"]);
            Assert.Equal(1, PlayerPrefs.GetInt("Statue_tedad_setare1"));
        }, "displayUsersForTur", "Reza;Nima;");
    }

    [Fact]
    public void TV_news_and_clan_TV_show_rows_times_and_the_ticker()
    {
        Play.InMenu();
        var me = PlayerPrefs.GetString("code_user");
        // Item times are 3900 s (1 h 5 min) old, so the update labels are expected to start with
        // the one-hour text.
        long t = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3900;
        // A seen time of 0 makes every item newer than the last visit, so the TV icon, switched
        // off on the next line, is expected active again; after ShowTV the newest item time t is
        // saved.
        PlayerPrefs.SetString("last_Seen_TV", "0");
        ((GameObject)Play.Get("tv_mgr.Icon_TV_anim")).SetActive(false);
        Serve(() =>
        {
            Play.Run("click group_mgr.start_getCurrTime_just", "click group_mgr.insatiate_TV_Total_item", "seconds 1");
            Assert.Equal("[\"1\", \"3\", \"\", \"\", \"\", \"\", \"\"]", Play.Show("tv_mgr.Left_txt_tedadM_arr"));
            Assert.StartsWith("آپدیت: 1 ساعت", Play.Show("tv_mgr.txt_UpdateTimeHonor").Trim('"'));
            // Index 1 is the reply's entry with the player's own code_user, which gets the
            // highlighted row background.
            Assert.Equal("bg_row_leaderBoard_me", ((Image[])Play.Get("tv_mgr.bg_rank2_KharidBazikon_arr"))[1].sprite.name);
            Assert.Equal("active", Play.Show("tv_mgr.Icon_TV_anim"));
            Play.Run("click group_mgr.start_displayDeclaration");
            // Both declaration rows' texts are expected in one ticker, joined by a run of spaces.
            Assert.Equal("Hello players    New cup soon", Play.Show("tv_mgr.txt_Declaration").Trim('"', ' '));
            Assert.True(((GameObject)Play.Get("massageUP_TV.massage_text")).transform.position.x > ((GameObject)Play.Get("massageUP_TV.startPosition")).transform.position.x);
            Play.Run("click tv_mgr.ShowTV", "frames 5");
            Assert.Equal("active", Play.Show("tv_mainAnim.gameObject"));
            Assert.Equal(t.ToString(), PlayerPrefs.GetString("last_Seen_TV"));

            Play.Run("click group_mgr.start_displayTV_Total_Grp", "seconds 1");
            Assert.StartsWith("آپدیت: 1 ساعت", Play.Show("tvGroup_mgr.txt_UpdateTimeOnline").Trim('"'));
            Assert.Same(((Sprite[])Play.Get("OptionGen.goal_imgs"))[18], ((Image[])Play.Get("tvGroup_mgr.img_Option_arr"))[0].sprite);
            Assert.Equal("Nima", ((Text[])Play.Get("tvGroup_mgr.Pack_txt_UserName_arr"))[1].text);
        },
        "displayTV_Total", $"1;gA;gB;Lions;Eagles;3;2;0;1;2;4;~2;gC;gD;Tigers;Wolves;5;5;5;1;1;1;~|u1;Ali;Cup_Step;x;Lions;{t};~" +
            $"|u1;Ali;x;Lions;bazikon2;BazikonP;{t};~{me};Me;x;....;bazikon6;BazikonT;{t - 86400};~|u3;Reza;x;Tigers;baste_uzi;{t};~",
        "displayDeclaration2", "1;Hello players;~2;New cup soon;~",
        "displayTV_Total_Grp", $"u1;Ali;u9;Bob;x;Lions;x;Eagles;3;1;{t};~|u2;Sara;Chalesh_Sunday1;x;{t};~|u1;Ali;x;x;Ball_atashi;{t};~u2;Sara;x;x;no_such_item;{t};~" +
            $"|u3;Reza;x;x;baste_uzi;{t};~u4;Nima;x;x;baste_jazab;{t};~");
    }

    [Fact]
    public void An_empty_TV_reply_is_logged_yet_the_TV_still_opens_and_the_ticker_reads()
    {
        Play.InMenu();
        Serve(() =>
        {
            // No displayTV_Total reply is served, so reading it throws inside get_displayTV_Total;
            // the exception is logged, and the TV panel and the declaration ticker still work.
            Play.Run("click group_mgr.insatiate_TV_Total_item", "seconds 1", "click tv_mgr.ShowTV", "frames 5");
            Assert.True(Logged("IndexOutOfRangeException: Index was outside the bounds of the array. at group_mgr.get_displayTV_Total"));
            Assert.Equal("active", Play.Show("tv_mainAnim.gameObject"));
            Assert.EndsWith("News", Play.Show("tv_mgr.txt_Declaration").Trim('"'));
        }, "displayDeclaration2", "1;News;~");
    }

    [Fact]
    public void The_pack_offer_fills_the_panel_counts_down_and_the_local_sale_survives_a_restart()
    {
        Play.InMenu();
        Serve(() =>
        {
            Play.Run("click group_mgr.start_getCurrTime_just", "click InAppStore.BuyProduct_pack_offer");
            // The offer button sets product index 4 at once, before any frames run.
            Assert.Equal(4, Play.Get("InAppStore.selectedProductIndex"));
            Assert.Equal(("pack_offer_2", 600050.0), (Play.Get("sale_mgr.name_SKU_pack_offer"), Play.Get("sale_mgr.priceOff")));
            Assert.Equal(("\"125\"", "\"005\"", "\"50%\""), (Play.Show("sale_mgr.Text_bigNumber_priceOrginal"), Play.Show("sale_mgr.Text_000_priceOff"), Play.Show("sale_mgr.txt_discountPercent")));
            Assert.Equal("active", Play.Show("sale_mgr.Panel_icon_takhfif"));
            // After 1.5 s the offer timer shows three seconds left; after 2.5 s more it has run
            // out and the discount icon is hidden.
            Play.Run("seconds 1.5");
            Assert.Equal("\"0:0:3\"", Play.Show("saleTimer.txt_Time_remaining"));
            Play.Run("seconds 2.5");
            Assert.Equal("inactive", Play.Show("sale_mgr.Panel_icon_takhfif"));
        }, "displayUserPackAndStatus", "1000;1003;2;3;x;x;4;pack_offer_2;Starter;125500;60005;50;800;20;2;1;3;2;gradian_red_img;Img_mix_uzi_4;1;1000;~");
        // A "user_not_found" reply leaves the SKU from the earlier reply in place.
        Serve(() =>
        {
            Play.Run("click group_mgr.start_getCurrTime_just");
            Assert.Equal("pack_offer_2", Play.Get("sale_mgr.name_SKU_pack_offer"));
        }, "displayUserPackAndStatus", "user_not_found");

        // Run outside Serve: the offline sale timer saves its end time in PlayerPrefs, and the
        // game then restarts over the same file.
        Play.Run("click saleTimer_offline.onClick_saleTimer_Start");
        var end = PlayerPrefs.GetString("end_saleTimer");
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30", "seconds 1");
        Assert.Equal(end, PlayerPrefs.GetString("end_saleTimer"));
        Assert.Equal("active", Play.Show("sale_mgr.Panel_icon_takhfif"));
        // Either 4:0:0 or just under it, since the restart, the 30 frames and a second of play
        // pass between the save and the read.
        Assert.Matches("^\"(4:0:0|3:59:\\d+)\"$", Play.Show("saleTimer_offline.txt_Time_remaining1"));
    }
}
