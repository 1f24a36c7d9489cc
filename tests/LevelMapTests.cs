/*
 * Checks the level map in the menu and the start, pause and loss flow of a level: hint panels
 * shown once, the lock and star display, the missions list, the no-lives panel and the offers
 * after a lost level. Progress is set by writing PlayerPrefs on a menu profile and starting the
 * game again on the same file, so each test begins from a chosen saved state and reads results
 * back from PlayerPrefs and the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelMapTests
{
    // A profile in the menu, moved to a level (the server's cup threshold set), then started again.
    static void AtLevel(int level, int done, params (string key, int value)[] more)
    {
        Play.InMenu();
        PlayerPrefs.SetInt("akharinMarhale", level);
        PlayerPrefs.SetInt("N_marhale_cup", 150);
        PlayerPrefs.SetInt("eventEg_arr.done", done);
        foreach (var (k, v) in more) PlayerPrefs.SetInt(k, v);
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
    }

    [Fact]
    public void A_hint_opens_for_its_level_and_screen_and_once_shown_does_not_open_again()
    {
        Play.InMenu();
        Assert.Equal("active", Play.Show("mainform_Eg_stp.Panel_Amoozesh_btn_marhalei"));
        Play.Run("click mainform_Eg_stp.close_Panel_Amoozesh_btn_marhalei", "frames 30");
        Assert.Equal("inactive", Play.Show("Engage_mgr.Panel_Sorting"));
        // Restarting on the same file shows the hint was recorded: it stays closed and
        // eventEg_arr.done reads 11.
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        Assert.Equal("inactive", Play.Show("mainform_Eg_stp.Panel_Amoozesh_btn_marhalei"));
        Assert.Equal(11, PlayerPrefs.GetInt("eventEg_arr.done"));

        // The star-box hint of level 2 opens; going on through it to the missions sets
        // eventEg_arr.done to 22, and the mission hint's OK closes the sorting panel.
        AtLevel(2, 11);
        Assert.Equal("active", Play.Show("mainform_Eg_stp.Panel_Amoozesh_Sandoogh_setare"));
        Play.Run("click mainform_Eg_stp.clickSandughSetare_Eg", "click Main_marhaleHA.startGame", "click Engage_mgr.what_is_curr_stp");
        Assert.Equal("active", Play.Show("mamoriat_Eg_stp.pikan_star1"));
        Assert.Equal(22, PlayerPrefs.GetInt("eventEg_arr.done"));
        Play.Run("click mamoriat_Eg_stp.clickBtn_okMamuriat_Eg");
        Assert.Equal("inactive", Play.Show("Engage_mgr.Panel_Sorting"));
    }

    [Fact]
    public void The_level_12_celebration_still_fires_in_the_level_after_the_menu_hint_of_level_12()
    {
        // Started with 92 saved, the menu hint of level 12 is stored as 121; the level's own
        // event, clicked with 12 and learnOption_stp, must still set total_shodi_gun in scene 2.
        AtLevel(12, 92);
        Assert.Equal(121, PlayerPrefs.GetInt("eventEg_arr.done"));
        Play.Run("click Main_marhaleHA.startGame", "click Main_marhaleHA.LoadScene_game", "frames 20",
            "click Engage_mgr.cal_Eg_stp_va_event 12 learnOption_stp");
        Assert.Equal(2, Play.Scene);
        Assert.Equal(true, Play.Get("total_script.total_shodi_gun"));
    }

    [Fact]
    public void The_footballer_hint_unlocks_the_next_player_and_closing_it_steps_the_carousel_to_him()
    {
        AtLevel(2, 11);
        // int.Parse fails the test if the saved value is not an integer; the hint must add exactly
        // 999 to it.
        var before = int.Parse(PlayerPrefs.GetString("bazikon1"));
        // Stepping to the next player first shows him locked, so the hint is opened while
        // lock_button is active.
        Play.Run("click OptionGen.Read_Option", "click total_script.onClick_next_bazikon", "seconds 1");
        Assert.Equal("active", Play.Show("total_script.lock_button"));
        Play.Run("click selectBazikon_Eg_stp.selectBazikon_Engage bazikon1", "frames 5");
        Assert.Equal("active", Play.Show("selectBazikon_Eg_stp.Panel_unlock_new_bazikon"));
        Assert.Equal(before + 999, int.Parse(PlayerPrefs.GetString("bazikon1")));
        // Three seconds after the hint closes, the lock is gone and btn_raghib_shansi can be
        // pressed.
        Play.Run("click selectBazikon_Eg_stp.close_unlock_new_Bazikon", "seconds 3");
        Assert.Equal("inactive", Play.Show("selectBazikon_Eg_stp.Panel_unlock_new_bazikon"));
        Assert.Equal("inactive", Play.Show("total_script.lock_button"));
        Assert.Equal(true, Play.Get("total_script.btn_raghib_shansi.interactable"));
    }

    [Fact]
    public void The_map_shows_locks_and_stars_and_a_start_opens_the_missions_then_the_level_scene_with_pause_and_way_back()
    {
        AtLevel(1, 11, ("starMarhale1", 2));
        // Sorted by shomareMarhale so the arrays below follow level order; comparing whole
        // sequences also requires exactly five levels.
        var levels = Engine.InScene(typeof(levelManagar)).Cast<levelManagar>().OrderBy(l => l.shomareMarhale).ToList();
        // At level 1 the first two stay open and the rest show locks; two saved stars light star1
        // and star2 only.
        Assert.Equal(new[] { false, false, true, true, true }, levels.Select(l => l.imge_lock.activeSelf));
        Assert.Equal(new[] { true, true, false }, new[] { levels[0].star1, levels[0].star2, levels[0].star3 }.Select(s => s.activeSelf));
        Play.Run("click Main_marhaleHA.startGame");
        Assert.Equal("active", Play.Show("mamuriatHaa.listMamuruat"));
        Play.Run("click mamuriatHaa.OkMamuriat", "click Main_marhaleHA.LoadScene_game", "frames 20");
        Assert.Equal(2, Play.Scene);
        Assert.Equal("inactive", Play.Show("mamuriatHaa.listMamuruat"));
        // Starting the level leaves all five lives.
        Assert.Equal(5, PlayerPrefs.GetInt("heartPlayerMarhaleii"));
        Play.Run("click Main_marhaleHA.active_pause_plane");
        Assert.Equal(true, Play.Get("total_script.pauseGame"));
        Play.Run("click Main_marhaleHA.cancel_pause_plane");
        Assert.Equal(1f, Time.timeScale);
        // Leaving to the menu from the pause panel also brings timeScale back to 1.
        Play.Run("click Main_marhaleHA.active_pause_plane", "click Main_marhaleHA.safheAsli_pause", "frames 20");
        Assert.Equal((1, 1f), (Play.Scene, Time.timeScale));
    }

    [Fact]
    public void With_no_life_the_start_opens_the_lives_panel_and_takes_nothing()
    {
        AtLevel(1, 11, ("heartPlayerMarhaleii", 0));
        Play.Run("click Main_marhaleHA.startGame", "frames 5");
        Assert.Equal("active", Play.Show("Main_marhaleHA.kambudJoonStartBtn"));
        Assert.Equal("inactive", Play.Show("mamuriatHaa.listMamuruat"));
        // Nothing is taken and the scene does not change.
        Assert.Equal(false, Play.Get("Main_marhaleHA.btn_use_ghalb_inbox.interactable"));
        Assert.Equal(0, PlayerPrefs.GetInt("heartPlayerMarhaleii"));
        Assert.Equal(1, Play.Scene);
    }

    [Fact]
    public void A_lost_level_takes_a_life_a_retry_gives_it_back_and_declining_the_dearer_offer_ends_the_run()
    {
        AtLevel(2, 21, ("numberEftekhar", 2));
        // Running out of time takes one life (5 to 4) and shows the first of three pishnahad
        // options; raand_alan gives the life back and resets timeMarhale to 20.
        Play.Run("click Main_marhaleHA.startGame", "click Main_marhaleHA.LoadScene_game", "frames 20", "click Main_marhaleHA.vaght_tamamShod");
        Assert.Equal(4, PlayerPrefs.GetInt("heartPlayerMarhaleii"));
        Assert.Equal("[active, inactive, inactive]", Play.Show("Main_marhaleHA.pishnahad"));
        Play.Run("click Main_marhaleHA.raand_alan");
        Assert.Equal(5, PlayerPrefs.GetInt("heartPlayerMarhaleii"));
        Assert.Equal(20, Play.Get("total_script.timeMarhale"));
        // A second time-out with bishtarFekrKon asks 200 coins; cancelling shows tekrarMarhale,
        // sets loseEftekhar to 1, drops numberEftekhar from 2 to 0 and resets the offer counter.
        Play.Run("click Main_marhaleHA.vaght_tamamShod", "click Main_marhaleHA.bishtarFekrKon");
        Assert.Equal("\"200\"", Play.Show("Main_marhaleHA.txt_tedad_coin_in_panel_bishtar_fekr"));
        Play.Run("click Main_marhaleHA.cancel_pishnahad");
        Assert.Equal("active", Play.Show("mamuriatHaa.tekrarMarhale"));
        Assert.Equal(1, PlayerPrefs.GetInt("loseEftekhar"));
        Assert.Equal(0, PlayerPrefs.GetInt("numberEftekhar"));
        Assert.Equal(0, Play.Get("Main_marhaleHA.Number_pishnahadDadeSHode"));
    }
}
