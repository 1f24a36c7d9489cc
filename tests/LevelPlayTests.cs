/*
 * Plays the level scene through Play's commands: a won and a lost level, missions and stars kept
 * across tries, keeper saves, tackled rounds replayed, the level 25 wall free kick, and the
 * shield, keeper lock and oil options. AtLevel writes PlayerPrefs on a menu profile, restarts on
 * the same file and runs Begin; Go then waits out the countdown and starts the level timer, and
 * PastDefender and Shot wait on the game's flags before swiping. Every wait goes through Until
 * with a 3000-frame limit and fails the test when its condition is not met in time.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelPlayTests
{
    /// <summary>
    /// Each is one command line for Play.Run; Dodge is the league tests' sideways swipe in 10 steps
    /// rather than 15, and AtKeeper is the swipe of the league keeper test.
    /// </summary>
    const string Dodge = "drag 540 960 1080 960 10", IntoGoal = "drag 300 300 750 960 10", Wide = "drag 540 300 1080 1900 10",
        AtKeeper = "drag 540 300 700 960 10";

    // A profile in the menu at a level (the server's cup threshold set, hints and coach seen), then the level's countdown begun.
    static void AtLevel(int level, params (string key, object value)[] more)
    {
        Play.InMenu();
        PlayerPrefs.SetInt("akharinMarhale", level);
        PlayerPrefs.SetInt("N_marhale_cup", 150);
        PlayerPrefs.SetInt("eventEg_arr.done", 999);
        PlayerPrefs.SetInt("help_morabi_aval_nasb", 1);
        foreach (var (k, v) in more)
            if (v is string s) PlayerPrefs.SetString(k, s); else PlayerPrefs.SetInt(k, (int)v);
        Play.Fresh(PlayerPrefs.FilePath);
        Play.Run("frames 30");
        Begin();
    }

    /// <summary>
    /// startGame opens the missions before LoadScene_game loads the level; cancelAminCamFrist is
    /// clicked before the two-second wait.
    /// </summary>
    static void Begin() => Play.Run("click Main_marhaleHA.startGame", "click Main_marhaleHA.LoadScene_game", "frames 20",
        "click ux_fristGP.cancelAminCamFrist", "seconds 2");

    static void Go()
    {
        // Waits on the first moveX_mainPlayer the command resolves; the level timer starts only
        // after its countdown is over.
        Until(() => !(bool)Play.Get("moveX_mainPlayer.vaghfe_avale_bazi"));
        Play.Run("click Main_marhaleHA.time_level");
    }

    // Past the defender as a run starts (the first round's after Go, a replayed or next round's by itself).
    static void PastDefender()
    {
        // Play.Running is set once any run's countdown is over, so this also catches a replayed or
        // next round's run.
        Until(() => Play.Running != null);
        Play.Run(Dodge, "seconds 1.5");
    }

    // A swipe once the run is over and the shot's ball is ready.
    static void Shot(string drag)
    {
        // Waits until touch is enabled and no shot has been taken, so the swipe lands on the ready
        // ball.
        Until(() => Shoot.share._enableTouch && !Shoot.share.shootZadeSHod);
        Play.Run(drag);
    }

    /// <summary>
    /// Half the league tests' frame limit.
    /// </summary>
    static void Until(Func<bool> done) => Play.Until(done, 3000);

    [Fact]
    public void A_level_is_run_past_the_enemy_and_won_with_a_goal_and_the_next_is_lost_on_a_miss_once_its_time_is_out()
    {
        AtLevel(1);
        Go();
        Assert.Equal(false, Play.Get("moveX_mainPlayer.vaghfe_avale_bazi"));
        // The enemy starts at (0, 0, 5), and the sideways swipe gets past it without a collision.
        Assert.Equal(new Vector3(0, 0, 5), Play.Get("enemy_move.transform.position"));
        Play.Run(Dodge, "seconds 1.5");
        Assert.Equal(false, Play.Get("barkhord_player_enemy.barkhord_mainPlayer_with_enemy"));
        Shot(IntoGoal);
        // The touch comes five seconds after the shot, and six more seconds pass before the goal,
        // one star and akharinMarhaleMinGoal 0 are read.
        Play.Run("seconds 5", "touch 540 960", "seconds 6");
        Assert.Equal(1, Play.Get("total_script.tedadGoalZade"));
        Assert.Equal(1, PlayerPrefs.GetInt("starMarhaleGHabl"));
        Assert.Equal(0, PlayerPrefs.GetInt("akharinMarhaleMinGoal"));
        // Reloading moves the saved level to 2 and gives one SandughSetare_Number.
        Play.Run("click Main_marhaleHA.Reload_scene");
        Until(() => PlayerPrefs.GetInt("akharinMarhale") == 2);
        Assert.Equal(1, PlayerPrefs.GetInt("SandughSetare_Number"));

        Begin();
        Go();
        Play.Run(Dodge, "seconds 1.5");
        // Only the first round gets input: the wide shot misses, and later runs get no dodge.
        Shot(Wide);
        // The replayed rounds' runs go straight into the defender: lost rounds, replayed while there is time.
        Until(() => (int)Play.Get("total_script.timeMarhale") == 0);
        Assert.Equal(0, Play.Get("total_script.tedadGoalZade"));
        // Lives still read 5 when timeMarhale hits 0; the life is taken after that, hence the wait
        // for 4.
        Assert.Equal(5, PlayerPrefs.GetInt("heartPlayerMarhaleii"));
        Until(() => PlayerPrefs.GetInt("heartPlayerMarhaleii") == 4);
        Assert.Equal("[active, inactive, inactive]", Play.Show("Main_marhaleHA.pishnahad"));
    }

    // The level's missions as total_script holds them: the names paying stars 2 and 3, and the targets.
    static (string, string, string) Missions()
    {
        var t = (total_script)Commands.Instance("total_script");
        return (t.mamuriatStar_2, t.mamuriatStar_3, string.Join(",", t.mamuriat));
    }

    [Fact]
    public void A_level_keeps_its_two_missions_over_a_lost_try_a_mission_met_lights_its_star_and_the_next_level_gets_new_ones()
    {
        AtLevel(7, ("Separ_sade1", "102003"), ("set_mamuriatHA", 0));
        var missions = Missions();
        // With set_mamuriatHA at 0, level 7 gets these missions; comparing again after a time-out
        // and a fresh Begin shows a lost try keeps them.
        Assert.Equal(("ShekarSetare", "Drible", "0,0,0,0,1,1,0,0,0,0"), missions);
        Play.Run("click Main_marhaleHA.vaght_tamamShod", "click Main_marhaleHA.safheAsli_pause", "frames 30");
        Begin();
        Assert.Equal(missions, Missions());
        // The shield lets the run pass the defender: a dribble, the mission of star 3.
        Play.Run("click total_script.use_hamlei_option 17");
        Go();
        Play.Run("seconds 1.5");
        Assert.Equal("active", Play.Show("total_script.Star3_gamePlay"));
        // Star 2's star on the pitch sweeps between its points.
        Assert.InRange(((Vector3)Play.Get("star3D_inGame.transform.position")).x, -1.6f, 1.6f);
        Shot(IntoGoal);
        Play.Run("seconds 5", "touch 540 960", "seconds 6");
        // The goal and the dribble give two stars; set_mamuriatHA stays 0 until the reload reaches
        // level 8 and sets it to 1.
        Assert.Equal((2, 0), (PlayerPrefs.GetInt("starMarhaleGHabl"), PlayerPrefs.GetInt("set_mamuriatHA")));
        Play.Run("click Main_marhaleHA.Reload_scene");
        Until(() => PlayerPrefs.GetInt("akharinMarhale") == 8);
        Assert.Equal(1, PlayerPrefs.GetInt("set_mamuriatHA"));
    }

    [Fact]
    public void A_shot_the_keeper_reaches_is_saved_and_a_tackled_run_ends_the_round_each_replayed_then_a_corner_beats_him()
    {
        AtLevel(1);
        // A swipe straight at the keeper, at a moment his body once let the ball through.
        Play.Run("seconds 4.3", "click Main_marhaleHA.time_level", Dodge, "seconds 1.5", "touch 540 960", "frames 40", "drag 540 300 540 900 10", "seconds 2");
        Assert.Equal((true, 0), ((bool)Play.Get("total_script.barkhordToopBAgoaler"), (int)Play.Get("total_script.tedadGoalZade")));
        Assert.InRange(((Vector3)Play.Get("Shoot.transform.position")).z, 9f, 14.5f);
        Play.Run("seconds 7");
        // The replay run straight into the defender: the tackle ends it as a lost round, replayed again.
        Until(() => !(bool)Play.Get("moveX_mainPlayer.vaghfe_avale_bazi"));
        // The barkhord_player_enemy instance is taken once at the countdown's end and the wait
        // tracks that same object; the tackle must come within two seconds and leave raand_marhale
        // at 1, as the lost round is replayed.
        var (tackled, start) = (Commands.Instance("barkhord_player_enemy"), Time.time);
        Until(() => !tackled);
        Assert.InRange(Time.time - start, 0, 2);
        Assert.Equal((0, 1), (Play.Get("total_script.tedadGoalZade"), Play.Get("total_script.raand_marhale")));
        Until(() => Play.Running != null);
        // The tackled round's defender went with its round.
        Assert.Single(Engine.InScene(typeof(enemy_move)));
        Play.Run(Dodge, "seconds 1.5");
        Shot(IntoGoal);
        Until(() => (int)Play.Get("total_script.tedadGoalZade") == 1);
        // The goal of the replayed round still counts as round 1.
        Assert.Equal(1, Play.Get("total_script.raand_marhale"));
    }

    [Fact]
    public void The_third_round_of_level_25_is_a_wall_free_kick_a_low_kick_is_stopped_by_the_wall_then_one_over_it_scores_with_no_diamond_outside_its_mission()
    {
        // Saved MinGoal 3 and a 90-second time; the loop plays two rounds with a dodge and a goal,
        // each time waiting for raand_marhale to reach the next round.
        AtLevel(25, ("akharinMarhaleMinGoal", 3), ("time_AkharinMarhale", 90));
        Go();
        var t = (total_script)Commands.Instance("total_script");
        foreach (var round in new[] { 2, 3 })
        {
            PastDefender();
            Shot(IntoGoal);
            Until(() => t.raand_marhale == round);
        }
        Until(() => t.halate_zarbeAzad);
        Assert.Equal("active", Play.Show("DemoShoot.divar_colider"));
        // A straight swipe ending at 1100 must leave the ball between z 0 and 9 a second later;
        // the free kick then ends and comes back with the goal count at 2.
        Play.Run("seconds 1", "drag 540 300 540 1100 10", "seconds 1");
        Assert.InRange(Shoot.share.transform.position.z, 0f, 9f);
        Until(() => !t.halate_zarbeAzad);
        Until(() => t.halate_zarbeAzad);
        Assert.Equal(2, t.tedadGoalZade);
        Assert.True(t.halate_zarbeAzad);
        // The same swipe ending at 1300 scores the third goal, which clears akharinMarhaleMinGoal,
        // shows no diamond target and saves one star.
        Play.Run("seconds 1", "drag 540 300 540 1300 10");
        Until(() => PlayerPrefs.GetInt("akharinMarhaleMinGoal") == 0);
        Assert.Equal(3, t.tedadGoalZade);
        Assert.Equal((0, "inactive"), (t.hadafDarvaze_almas, Play.Show("zarbeAzad_manager.hadaf_diamond")));
        Assert.Equal(1, PlayerPrefs.GetInt("starMarhaleGHabl"));
    }

    [Fact]
    public void A_shield_takes_the_enemy_hit_and_the_keeper_lock_stills_the_keeper_and_oil_thrown_in_a_match_traps_the_ball()
    {
        AtLevel(1, ("Separ_sade1", "102003"), ("darvazeban_hang", "105002"));
        // Options 17 and 49 are used before Go, and the shield count then reads 1.
        Play.Run("click total_script.use_hamlei_option 17", "click total_script.use_hamlei_option 49");
        Assert.Equal(1, Play.Get("total_script.total_tedad_separ_sade"));
        Go();
        // GoalKeeper is disabled once the level starts; the shield takes the hit, so there is no
        // collision, its count falls to 0 and one dribble is counted, and each saved option value
        // drops by one.
        Assert.Equal(false, Play.Get("GoalKeeper.enabled"));
        Play.Run("seconds 1.5");
        Assert.Equal(false, Play.Get("barkhord_player_enemy.barkhord_mainPlayer_with_enemy"));
        Assert.Equal(0, Play.Get("total_script.total_tedad_separ_sade"));
        Assert.Equal(1, Play.Get("emtiazat.tedad_drible"));
        Assert.Equal("102002", PlayerPrefs.GetString("Separ_sade1"));
        Assert.Equal("105001", PlayerPrefs.GetString("darvazeban_hang"));
        // The locked keeper stays where he is: the shot he saves unlocked goes in.
        Shot(AtKeeper);
        Until(() => (int)Play.Get("total_script.tedadGoalZade") == 1);

        PlayerPrefs.SetString("roghan_dar_masir", "102002");
        // The oil is saved, then the pause's main-page button leads to the league match with the
        // default server replies; the throw waits only for any moveX_mainPlayer to exist.
        Play.Run("click Main_marhaleHA.safheAsli_pause", "frames 30", "click btn_Handeler.LoadScene_online", "seconds 1", "click total_script.onClick_select_bazikon 1");
        Until(() => Engine.InScene(typeof(moveX_mainPlayer)).GetEnumerator().MoveNext());
        Play.Run("seconds 1", "click total_script.send_defaei_option 21", "seconds 1");
        Assert.Equal(0f, ((Vector3)Play.Get("gherdab_marg.transform.position")).x);
        Assert.Equal("102001", PlayerPrefs.GetString("roghan_dar_masir"));
        Until(() => (bool)Play.Get("PlayerControllerBall.into_gerdab"));
    }
}
