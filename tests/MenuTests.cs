/*
 * Opens the menu scene through the Play harness and checks the coin and gem labels, two motion
 * scripts, server-supplied settings, navigation between the bottom-bar panels, and a reload after
 * a purchase. Play.Show returns a widget's text in quotes or "active"/"inactive", and Play.Fresh
 * restarts from the saved prefs. The server-settings test swaps GameServer.Folder and restores it
 * in finally.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void The_menu_shows_the_coins_and_gems_of_the_saved_profile()
    {
        Play.InMenu();
        // The shown text is wrapped in quotes, so the saved string is wrapped the same way before
        // comparing.
        Assert.Equal("\"" + PlayerPrefs.GetString("coinNumber") + "\"", Play.Show("OptionGen.txt_coin"));
        Assert.Equal("\"" + PlayerPrefs.GetString("gemNumber") + "\"", Play.Show("OptionGen.txt_gem"));
    }

    [Fact]
    public void The_menu_motions_also_reach_a_target_straight_above_them()
    {
        Play.InMenu();
        Play.Run("load 1");
        var once = (move_AB)Play.Get("move_AB");
        var back = (moveABAB)Play.Get("moveABAB");
        // Each target sits 100 units straight above its mover with no sideways offset.
        var up = new Vector3(0, 100, 0);
        once.endMotion.transform.position = once.transform.position + up;
        back.endMotion.transform.position = back.transform.position + up;
        float start = back.transform.position.y;
        Play.Run("seconds 0.2");
        // The back-and-forth mover must already have risen within 0.2 seconds.
        Assert.True(back.transform.position.y > start);
        Play.Run("seconds 1");
        // The one-way mover must reach or pass its target within 1.2 seconds in all.
        Assert.True(once.transform.position.y >= once.endMotion.transform.position.y);
    }

    [Fact]
    public void Server_settings_apply_and_an_old_version_gets_the_update_panel_at_every_start()
    {
        Play.InMenu();
        // The default server data does not trigger the update panel.
        Assert.Equal("inactive", Play.Show("OptionGen.Panel_update_game"));
        var old = GameServer.Folder;
        try
        {
            // The assertions below expect 1000 in vn_kamtarin, 3 in N_marhale_cup, 1 in both
            // status keys, and the text shown in the dialog.
            GameServer.Folder = ServerFolder.With("displayGameProperties2", "1000;3;1;1;1;Follow us;~");
            Play.Fresh(PlayerPrefs.FilePath);
            Play.Run("frames 30");
            Assert.Equal(1000, PlayerPrefs.GetInt("vn_kamtarin"));
            Assert.Equal(3, Play.Get("total_script.N_marhale_cup"));
            Assert.Equal(1, PlayerPrefs.GetInt("online_status"));
            Assert.Equal(1, PlayerPrefs.GetInt("GrpBattle_status"));
            Assert.Equal("\"Follow us\"", Play.Show("GameProperties_set.txt_dialog"));
            // On each of two later starts the update panel must show again with an empty dialog.
            // Closing it through the exit button does not stop it returning.
            for (int start = 0; start < 2; start++)
            {
                Play.Fresh(PlayerPrefs.FilePath);
                Play.Run("frames 30");
                Assert.Equal("active", Play.Show("OptionGen.Panel_update_game"));
                Assert.Equal("\"\"", Play.Show("GameProperties_set.txt_dialog"));
                Play.Run("click btn_Handeler.btn_exit_in_panel_Update_game");
            }
        }
        finally { GameServer.Folder = old; }
    }

    [Fact]
    public void The_bottom_bar_panels_and_back_key_lead_home_and_exit_quits()
    {
        Play.InMenu();
        Play.Run("click press_mainPage_navarPaiin.select_shop", "click btn_Handeler.shop_Panel 0", "seconds 1");
        Assert.Equal("active", Play.Show("press_mainPage_navarPaiin.shop_background"));
        Assert.Equal("inactive", Play.Show("press_mainPage_navarPaiin.main_background"));
        Assert.Equal("inactive", Play.Show("btn_Handeler.main_form"));
        Assert.Equal("active", Play.Show("btn_Handeler.Scrol_Shop"));
        // Opening the leaderboard must hide the shop that was opened before it.
        Play.Run("click press_mainPage_navarPaiin.select_leaderbord", "click btn_Handeler.show_Panel_hame_leaderBoardha_new", "seconds 1");
        Assert.Equal("active", Play.Show("press_mainPage_navarPaiin.leaderbord_background"));
        Assert.Equal("active", Play.Show("btn_Handeler.Scrol_LeaderBoard_new"));
        Assert.Equal("inactive", Play.Show("btn_Handeler.Scrol_Shop"));
        Play.Run("click OptionGen.show_panel_option", "seconds 1");
        Assert.Equal(("active", "inactive"), (Play.Show("btn_Handeler.Scrol_myOption_and_disOption"), Play.Show("btn_Handeler.Scrol_LeaderBoard_new")));
        // The first Escape returns from the options panel to the main form. A second Escape on the
        // main form opens the exit panel.
        Play.Run("key Escape", "seconds 1");
        Assert.Equal("active", Play.Show("btn_Handeler.main_form"));
        Assert.Equal("inactive", Play.Show("btn_Handeler.Scrol_myOption_and_disOption"));
        Assert.Equal("inactive", Play.Show("btn_Handeler.Panel_exit"));
        Play.Run("key Escape");
        Assert.Equal("active", Play.Show("btn_Handeler.Panel_exit"));
        Play.Run("click btn_Handeler.btn_no_ya_calcel_panelExit");
        Assert.Equal("inactive", Play.Show("btn_Handeler.Panel_exit"));
        Play.Run("click btn_Handeler.Exit_panel", "click btn_Handeler.Exit_app");
        Assert.Contains("Application.Quit", Debug.logs);
    }

    [Fact]
    public void Going_home_after_a_purchase_that_needs_it_reloads_the_menu()
    {
        Play.InMenu();
        PlayerPrefs.SetString("gemNumber", "400");
        Play.Fresh(PlayerPrefs.FilePath);
        // Spending 370 of the 400 gems should leave 30.
        Play.Run("frames 30", "click btn_Handeler.shop_Panel 0", "seconds 1", "click btn_Handeler.kharid_bazikon_vizhe 370");
        // The menu object is kept so the test can confirm that Escape reloads the scene rather
        // than just switching panels.
        var menu = Play.Get("btn_Handeler");
        Play.Run("key Escape", "seconds 1");
        Assert.Equal(1, Play.Scene);
        Assert.NotSame(menu, Play.Get("btn_Handeler"));
        Assert.Equal("\"30\"", Play.Show("OptionGen.txt_gem"));
    }
}
