using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class LeagueTests
{
    static class o { public static void WriteLine(string s) => File.AppendAllText("/tmp/explore.txt", s + "\n"); }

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
            var t = (total_script)Commands.Instance("total_script"); var x = (mainExtra)Commands.Instance("mainExtra");
            for (int s = 0; s < 200 && !t.End_game; s++)
            {
                if (!t.playWithEnemy && t.R_AkharHarkat && Shoot.share != null && Shoot.share._enableTouch && !Shoot.share.ejaze_animation_shootHA)
                {
                    o.WriteLine($"{s}: shoot");
                    Play.Run("drag 540 300 800 900 10");
                    var gl = UnityEngine.Object.FindObjectsOfType<colider_tuye_darvaze>();
                    foreach (var g in gl) o.WriteLine($"goal {g.gameObject.name} act={g.gameObject.activeInHierarchy} pos={g.transform.position} b={g.GetComponent<BoxCollider>()?.bounds} alaki={g.alaki}");
                    for (int f = 0; f < 0; f++) { Play.Run("frames 1"); o.WriteLine($"  f{f} ball={Shoot.share.transform.position} b={Shoot.share.GetComponent<BoxCollider>().bounds} kin={Shoot.share.GetComponent<Rigidbody>().isKinematic} act={Shoot.share.gameObject.activeInHierarchy}"); }
                }
                Play.Run("seconds 1");
                o.WriteLine($"{s}: r={t.raandCounter} pwe={t.playWithEnemy} R={t.R_AkharHarkat} k={t.randFisnish_karbar} es={t.randFisnish_ES} g={t.tedadGoal_karbar}-{t.tedadGoal_ES} am={t.amalkardEnemy} time={t.txt_Time_play.text} ps={t.partabSeke.activeSelf} ch={t.charkheshCameraTamamSHod_total} ball={Shoot.share?.transform.position} es={ShootAI.shareAI?.transform.position} goal={t.tedadGoalZade}");
            }
            o.WriteLine(string.Join("\n", Debug.logs.Where(l => l.StartsWith("Exception") || l.Contains("GOAL") || l.Contains("barkhord")).Distinct()));
        }
        finally { GameServer.Folder = old; }
    }
}
