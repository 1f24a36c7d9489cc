/*
 * Checks startup through the Play harness: a first start that reads time and chest state, offers
 * the team panel and saves a guest profile; a second start that reaches scene 1 alone; and a retry
 * after the server is offline.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void First_start_loads_time_and_chests_then_offers_the_team_and_saves_a_guest_profile()
    {
        Play.Fresh();
        Play.Run("frames 20");
        Assert.Equal(0, Play.Scene);
        Assert.Equal(1, Play.Get("sandoogh.getTime_date_ok_state"));
        Assert.Equal(1, Play.Get("sandoogh.Read_sandoogh_state"));
        Assert.Equal("100", PlayerPrefs.GetString("sandoogh1_startTime"));
        Assert.Equal("active", Play.Show("btn_Handeler.Panel_Select_Team"));
        // The click argument becomes the team, so passing 2 makes myTeam "2" and moves to scene 2.
        Play.Run("click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 2", "frames 20");
        Assert.StartsWith("Guest", PlayerPrefs.GetString("username"));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("code_user"));
        Assert.Equal("2", OptionGen.myTeam);
        Assert.Equal(2, Play.Scene);
    }

    [Fact]
    public void A_second_start_keeps_the_profile_and_reaches_the_menu_by_itself()
    {
        Play.InMenu();
        Assert.Equal(1, Play.Scene);
        Assert.Equal("1", OptionGen.myTeam);
        Assert.Contains(GameServer.Requests, r => r.endpoint == "getCurrTime");
    }

    [Fact]
    public void With_the_server_down_the_net_check_opens_and_its_retry_reads_again()
    {
        Play.InMenu();
        // Restarts after reaching the menu, passing the prefs file path with the server offline.
        Play.Fresh(PlayerPrefs.FilePath, offline: true);
        Play.Run("frames 10");
        Assert.Equal("active", Play.Show("load_primary_data_from_server.Panel_net_check"));
        // The server must be back before the retry so the reload can reach scene 1.
        GameServer.Offline = false;
        Play.Run("click load_primary_data_from_server.connect_to_server_load_data", "frames 30");
        Assert.Equal(1, Play.Scene);
    }
}
