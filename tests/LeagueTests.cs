/*
 * Drives the league mode end to end through Play's text commands: a match against the computer won
 * and rewarded, keeper saves on both sides, the offline round timer and tackle, oil thrown in the
 * computer's countdown, and a turn left to run out. Each test starts from a fresh menu profile and
 * reaches the match scene through InMatchScene, wrapped in With so the rival comes from an
 * overridden server reply. Turns are played by polling the game's fields a few frames at a time
 * and swiping when a run or a shot is ready, so results rest on frame counts and the seeded random
 * draw.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LeagueTests
{
    /// <summary>
    /// Given to Play.Run as one command line whenever a shot is ready, in both the league loop and
    /// the offline test, so every scoring swipe in this class is the same.
    /// </summary>
    const string IntoGoal = "drag 300 300 750 960 10";

    // A profile in the menu, then the match scene (3) from the menu's button, the rival's profile set on the server.
    static total_script InMatchScene()
    {
        Play.InMenu();
        Play.Run("click btn_Handeler.LoadScene_online", "seconds 1");
        Assert.Equal(3, Play.Scene);
        return (total_script)Commands.Instance("total_script");
    }

    /// <summary>
    /// Points GameServer.Folder at a new temporary copy of the current reply folder in which
    /// displayUsersForOnline answers with one rival, runs f, then restores the old folder in
    /// finally, even when f throws or an assert fails. The override holds only for commands run
    /// inside f, so a later step that needs the rival again has to be wrapped again.
    /// </summary>
    static T With<T>(Func<T> f)
    {
        var old = GameServer.Folder;
        GameServer.Folder = ServerFolder.With("displayUsersForOnline", "rv1;Rival;g2;RivalClan~");
        try { return f(); } finally { GameServer.Folder = old; }
    }

    [Fact]
    public void A_league_match_against_the_computer_is_won_rewarded_posted_and_ends_on_the_newspaper_page()
    {
        var t = With(InMatchScene);
        // Choosing option 3 shows the entry cost and the two rewards and leaves the
        // Panel_almas_kafi_nist panel active; the match itself is started afterwards with option
        // 1.
        Play.Run("click btn_Handeler.set_lig_coins_cups_vorood", "click total_script.onClick_select_bazikon 3");
        Assert.Equal("\"2\" \"4\" \"1\"", string.Join(" ", new[] { "txt_vorood_num_lig1", "txt_jayeze_coin_lig1", "txt_jayeze_cup_lig1" }.Select(f => Play.Show("btn_Handeler." + f))));
        Assert.Equal("active", Play.Show("btn_Handeler.Panel_almas_kafi_nist"));
        // The test's own draw, under which the computer does not score.
        UnityEngine.Random.InitState(2);
        // Wrapped again because the earlier override ended when InMatchScene returned; the seed
        // has to be set before this choice for the match to draw from it.
        With(() => Play.Run("click total_script.onClick_select_bazikon 1", "seconds 8"));
        // A fresh profile holds 5 gems (as the purchase tests read it), so the entry of 2 shown
        // above leaves 3; the reward of 4 later gives the 7 saved in PlayerPrefs.
        Assert.Equal("3", Play.Show("OptionGen.gemNumber"));
        Assert.Equal("\"Rival\"", Play.Show("total_script.txt_OtherPlayerName"));

        ((Text)Play.Get("total_script.txt_payam3")).text = "3";
        Play.Run("click total_script.onClick_show_dialog_payam", "click total_script.onClick_send_payam 3");
        Assert.Equal("inactive \"3\" active", Play.Show("total_script.Panel_payam_for_send") + " " + Play.Show("total_script.txt_payam_send") + " " + Play.Show("total_script.bg_payam_send.gameObject"));
        Play.Run("seconds 4");
        Assert.Equal("inactive", Play.Show("total_script.bg_payam_send.gameObject"));

        // Each run past the defender and into the goal's far corner.
        moveX_mainPlayer dodged = null;
        // Each step plays five frames, so the match gets at most 40,000 frames and the loop stops
        // as soon as End_game is set; dodged is carried across steps so each run is swiped
        // sideways once.
        for (int s = 0; s < 8000 && !t.End_game; s++)
        {
            dodged = Dodge(t, dodged);
            // A shot is sent only on the player's own turn, with touch enabled and shootZadeSHod
            // still clear, so a ready ball is not swiped twice.
            if (t.R_AkharHarkat && !t.playWithEnemy && Shoot.share._enableTouch && !Shoot.share.shootZadeSHod) Play.Run(IntoGoal);
            Play.Run("frames 5");
        }
        Assert.True(t.bordi);
        Assert.Equal("\"1\" \"0\"", Play.Show("total_script.txt_ThisPlayerGoal") + " " + Play.Show("total_script.txt_OtherPlayerGoal"));
        // One green light and then two red ones over the first three turns agree with the single
        // goal shown.
        Assert.Equal(new[] { t.green_light, t.red_light, t.red_light }, t.this_goal_img.Take(3).Select(i => i.sprite));
        // sandoogh shows the gains with a plus sign; the results page later shows the same values
        // without it.
        Assert.Equal("\"+4\" \"1\" \"+15\"", Play.Show("sandoogh.txt_coin_result_game") + " " + Play.Show("sandoogh.txt_tedad_jayeze_cup") + " " + Play.Show("sandoogh.txt_tajrobe_result_game"));
        Assert.Equal((1, "7", 1), (PlayerPrefs.GetInt("metrix2"), PlayerPrefs.GetString("gemNumber"), PlayerPrefs.GetInt("tedadGoal1")));
        // Last throws if no addOnlineResult request was logged, so this also proves the result was
        // posted; the name sent is the one from the overridden reply.
        var post = GameServer.Requests.Last(r => r.endpoint == "addOnlineResult");
        Assert.Equal("1 0 Rival", post.fields["tedadGoal1"] + " " + post.fields["tedadGoal2"] + " " + post.fields["name_user2"]);

        Play.Run("seconds 5");
        Assert.Equal("active", Play.Show("total_script.Panel_game_end"));
        Play.Run("click ui_sound.ejra_result_game_sound_and_effect", "seconds 10");
        Assert.Equal("\"1\" \"4\" \"15\"", Play.Show("ui_sound.txt_cup_result_game") + " " + Play.Show("ui_sound.txt_coin_result_game") + " " + Play.Show("ui_sound.txt_tajrobe_result_game"));
        // bord[0].activeSelf is turned into the same active wording Play.Show uses, so all four
        // parts compare as one string.
        Assert.Equal("active \"1\" \"0\" active", Play.Show("btn_Handeler.Panel_ruznameAkharBazi") + " " + Play.Show("ruzname.goalKarbar") + " " + Play.Show("ruzname.goalHarif") + " " + ((GameObject[])Play.Get("ruzname.bord"))[0].activeSelf.ToString().Replace("True", "active"));
        Play.Run("seconds 4");
        Assert.Equal("active", Play.Show("ruzname.btn_next"));
        // Reloading from the newspaper page goes back to scene 1, the scene the menu tests also
        // return to.
        Play.Run("click ruzname.Reload_scene", "frames 5");
        Assert.Equal(1, Play.Scene);
    }

    [Fact]
    public void The_players_shot_at_the_keeper_is_saved_and_the_computers_shot_at_the_players_keeper_too()
    {
        var t = With(InMatchScene);
        // The test's own draw, under which the computer's first shot at the goal comes within the keeper's reach.
        UnityEngine.Random.InitState(2);
        With(() => Play.Run("click total_script.onClick_select_bazikon 1", "seconds 8"));
        bool keeperSaved = false, saved = false;
        moveX_mainPlayer dodged = null;
        // The loop stops early only once a computer shot has been saved; a player shot hitting the
        // keeper just sets keeperSaved and play goes on, for up to 16,000 five-frame steps.
        for (int s = 0; s < 16000 && !saved && !t.End_game; s++)
        {
            dodged = Dodge(t, dodged);
            if (t.R_AkharHarkat && !t.playWithEnemy && Shoot.share._enableTouch && !Shoot.share.shootZadeSHod)
            {
                int before = t.tedadGoal_karbar;
                // Judged two seconds after the swipe: when barkhordToopBAgoaler is set, the
                // player's goal count must not have moved.
                Play.Run("drag 540 300 700 960 10", "seconds 2");
                if (t.barkhordToopBAgoaler) { Assert.Equal(before, t.tedadGoal_karbar); keeperSaved = true; }
            }
            Play.Run("frames 5");
            // A shot of the computer's at the goal (shootHaa[13] = 1) that comes back off the player's keeper.
            if (t.playWithEnemy && ShootAI.shareAI._isShootByAI && t.shootHaa[13] == 1f)
            {
                int goals = t.tedadGoal_ES, raand = t.raandCounter;
                Play.Run("seconds 1");
                // saved is recomputed for each such computer shot: the ball must be short of z
                // 14.5 one second in, and the computer's goal count unchanged once raandCounter
                // moves on, which the wait allows up to 200 half-second steps (100 s).
                saved = ShootAI.shareAI.transform.position.z < 14.5f;
                for (int w = 0; w < 200 && t.raandCounter == raand; w++) Play.Run("seconds 0.5");
                saved &= t.tedadGoal_ES == goals;
            }
        }
        Assert.True(keeperSaved);
        Assert.True(saved);
    }

    // Past the defender, as a run of the player's starts: the run given, or the one that has just started.
    static moveX_mainPlayer Dodge(total_script t, moveX_mainPlayer dodged)
    {
        var run = Play.Running;
        // Returning dodged unchanged on the computer's turn, with no run going, or for a run
        // already swiped keeps it to one swipe per run; passing null forces a swipe on whatever
        // run is going.
        if (t.playWithEnemy || run == null || run == dodged) return dodged;
        Play.Run("drag 540 960 1080 960 15");
        return run;
    }

    /// <summary>
    /// Up to 6000 frames, after which Play.Until asserts the condition, so a stuck wait fails the
    /// test rather than hanging.
    /// </summary>
    static void Until(Func<bool> done) => Play.Until(done, 6000);

    // The next run has started (its countdown is over).
    static void RunStarts() => Until(() => Play.Running != null);

    [Fact]
    public void An_offline_match_runs_its_rounds_through_a_goal_a_tackle_and_a_shot_left_to_run_out_to_its_result()
    {
        var t = With(InMatchScene);
        // Past the defender and no shot: the round's 45 s timer ends the turn.
        float start = Time.time;
        Play.Run("click total_script.bazi_offline");
        RunStarts();
        Dodge(t, null);
        Until(() => t.raandCounter == 2);
        Assert.InRange(Time.time - start, 45, 47);
        Assert.Equal(t.red_light, t.this_goal_img[0].sprite);
        RunStarts();
        Dodge(t, null);
        // The shot goes 1.5 seconds after the dodge, without waiting on the ready flags the league
        // loop checks.
        Play.Run("seconds 1.5", IntoGoal);
        Until(() => t.raandCounter == 3);
        Assert.Equal(1, t.tedadGoalZade);
        // Straight into the defender: the tackle ends the turn at once, as a miss.
        RunStarts();
        start = Time.time;
        // The third of tedad_raand_bazi / 2 rounds ends the match.
        Until(() => t.End_game);
        // The end must come within three seconds of the run starting, far under the 45 s timer,
        // which shows the tackle ended the turn.
        Assert.InRange(Time.time - start, 0, 3);
        Assert.Equal((3, "\"3/3\""), (t.raandCounter, Play.Show("total_script.txt_raandCounter")));
        Assert.Equal(t.red_light, t.this_goal_img[2].sprite);
        Assert.Equal(("\"1 - 0\"", "active"), (Play.Show("total_script.txt_thisGoal_offline"), Play.Show("total_script.Panel_offline_result")));
    }

    [Fact]
    public void Oil_thrown_in_a_later_countdown_of_the_computers_lands_on_its_path_and_traps_its_ball()
    {
        // The saved oil value is set before InMenu's second start, so the game starts with it; the
        // whole start, player choice included, runs under one override.
        var t = With(() =>
        {
            Play.InMenu(("roghan_dar_masir", "102002"));
            Play.Run("click btn_Handeler.LoadScene_online", "seconds 1", "click total_script.onClick_select_bazikon 1");
            return (total_script)Commands.Instance("total_script");
        });
        // Waits for a computer turn after round 2 while some player's countdown is still going,
        // then throws option 21; the saved value drops by one, from 102002 to 102001.
        Until(() => t.playWithEnemy && t.raandCounter > 2 && Engine.InScene(typeof(moveX_mainPlayer)).Cast<moveX_mainPlayer>().Any(m => m.vaghfe_avale_bazi));
        Play.Run("seconds 1", "click total_script.send_defaei_option 21", "seconds 1");
        Assert.Equal(0f, ((Vector3)Play.Get("gherdab_marg.transform.position")).x);
        Assert.Equal("102001", PlayerPrefs.GetString("roghan_dar_masir"));
        Until(() => (bool)Play.Get("PlayerControllerBall.into_gerdab"));
    }

    [Fact]
    public void A_turn_left_to_run_out_ends_on_the_round_timer_and_the_computer_takes_the_next_turn()
    {
        var t = With(InMatchScene);
        With(() => Play.Run("click total_script.onClick_select_bazikon 1"));
        // The computer takes the first turn after the choice; this waits for the player's turn in
        // round 2.
        Until(() => !t.playWithEnemy && t.raandCounter == 2);
        float start = Time.time;
        RunStarts();
        Dodge(t, null);
        Until(() => t.raandCounter == 3);
        // start is taken before RunStarts, so the window includes the countdown, with a lower
        // bound one second below the offline test's.
        Assert.InRange(Time.time - start, 44, 47);
        // After the timer the computer has the turn, the player's finished rounds count 1 with no
        // goal, and the counter reads 2/3 with the match still going.
        Assert.Equal((true, 1, 0), (t.playWithEnemy, t.randFisnish_karbar, t.tedadGoal_karbar));
        Assert.Equal(t.red_light, t.this_goal_img[0].sprite);
        Assert.Equal("\"2/3\"", Play.Show("total_script.txt_raandCounter"));
        Assert.False(t.End_game);
    }
}
