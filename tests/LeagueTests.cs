using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LeagueTests
{
    static class o { public static void WriteLine(string s) => File.AppendAllText("/tmp/explore16.txt", s + "\n"); }

    [Fact]
    public void Explore()
    {
        if (Environment.GetEnvironmentVariable("EXPLORE16") == null) return;
        var old = GameServer.Folder;
        GameServer.Folder = ServerFolder.With("displayUsersForOnline", "rv1;Rival;g2;RivalClan~");
        try
        {
            Play.InMenu();
            Play.Run("click btn_Handeler.LoadScene_online", "seconds 1", "click total_script.onClick_select_bazikon 1");
            var t = (total_script)Commands.Instance("total_script");
            var objs = (System.Collections.IList)typeof(Engine).GetField("objects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            o.WriteLine("objects=" + objs.Count);
            if (Environment.GetEnvironmentVariable("PERF") != null) {
                var sw = System.Diagnostics.Stopwatch.StartNew(); for (int i = 0; i < 1000; i++) GameObject.FindGameObjectWithTag("Total"); o.WriteLine("1000 find ms=" + sw.ElapsedMilliseconds);
                sw.Restart(); Play.Run("frames 100"); o.WriteLine("100 frames ms=" + sw.ElapsedMilliseconds);
                return; }
            int s = 0;
            for (; s < 700 && !t.End_game; s++)
            {
                if (!t.playWithEnemy && t.R_AkharHarkat && Shoot.share != null && Shoot.share._enableTouch && !Shoot.share.ejaze_animation_shootHA)
                {
                    o.WriteLine($"{s}: shoot r={t.raandCounter}");
                    Play.Run(Environment.GetEnvironmentVariable("SHOT") ?? "drag 540 300 800 900 10");
                }
                Play.Run("seconds 1");
                if (false) o.WriteLine($"   mp={GameObject.FindGameObjectWithTag("mplayer")?.transform.position} bk={UnityEngine.Object.FindObjectOfType<barkhord_player_enemy>()?.barkhord_mainPlayer_with_enemy} pcb={UnityEngine.Object.FindObjectOfType<PlayerControllerBall>()?.into_gerdab} enemies={string.Join(",", GameObject.FindGameObjectsWithTag("enemy_player").Select(g => g.name + g.transform.position))} maane={string.Join(",", GameObject.FindGameObjectsWithTag("maane").Select(g => g.name + g.transform.position))} eh={t.ejazeHarkat_RolBall} taj={t.darajeSakhtiTarkib}");
                if (s % 5 == 0) o.WriteLine($"{s}: r={t.raandCounter} pwe={t.playWithEnemy} R={t.R_AkharHarkat} k={t.randFisnish_karbar} es={t.randFisnish_ES} g={t.tedadGoal_karbar}-{t.tedadGoal_ES} am={t.amalkardEnemy} time={t.txt_Time_play.text} txt={t.txt_ThisPlayerGoal.text}-{t.txt_OtherPlayerGoal.text}");
            }
            o.WriteLine($"END at {s}: bordi={t.bordi} bakhti={t.bakhti} mos={t.mosaavi_kardi} g={t.tedadGoal_karbar}-{t.tedadGoal_ES}");
            for (int k = 0; k < 30; k++)
            {
                Play.Run("seconds 1");
                o.WriteLine($"{k}: end={Play.Show("total_script.Panel_game_end")} btn={Play.Show("ui_sound.btn_daryaft_coin_va_tajrobe")} coin={Play.Show("sandoogh.txt_coin_result_game")} cupT={Play.Show("sandoogh.txt_tedad_jayeze_cup")} tajr={Play.Show("sandoogh.txt_tajrobe_result_game")} almas={Play.Show("sandoogh.txt_tedad_almas_shekar")} rz={Play.Show("btn_Handeler.Panel_ruznameAkharBazi")} scene={Play.Scene}");
                if (k == 6) Play.Run("click ui_sound.ejra_result_game_sound_and_effect");
            }
            o.WriteLine($"uis cup={Play.Show("ui_sound.txt_cup_result_game")} coin={Play.Show("ui_sound.txt_coin_result_game")} taj={Play.Show("ui_sound.txt_tajrobe_result_game")} gem={PlayerPrefs.GetString("gemNumber")} metrix2={PlayerPrefs.GetInt("metrix2")}");
            o.WriteLine(string.Join("\n", GameServer.Requests.Where(r => r.endpoint.Contains("Online") || r.endpoint.Contains("update")).Select(r => r.ToString())));
            o.WriteLine(string.Join("\n", Debug.logs.Where(l => l.StartsWith("Exception") || l.Contains("GOAL")).Distinct()));
        }
        finally { GameServer.Folder = old; }
    }
}
