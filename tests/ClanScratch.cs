using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class ClanScratch
{
    readonly ITestOutputHelper o;
    public ClanScratch(ITestOutputHelper o) { this.o = o; }
    void R(params string[] l) { var s = Play.Run(l); if (s.Trim() != "") o.WriteLine(s); }
    void S(string p) => o.WriteLine(p + " = " + Play.Show(p));
    [Fact]
    public void Scratch()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var old = GameServer.Folder; GameServer.Folder = dir;
        void F(string n, string t) => File.WriteAllText(Path.Combine(dir, n + ".txt"), t);
        try {
        Play.InMenu();
        F("displayGroups_search", "G7;Tigers;1;fast;0;0;12-G8;Owls;3;quiet;0;1;5-");
        F("displayUsersOfGroup", "u1;Ali;G7;Tigers;3;40;1;2;0;1-u2;Sara;G7;Tigers;1;30;0;0;0;0-");
        R("click group_mgr.startCreateNewUser", "frames 5");
        R("input group_mgr.name_GRP_Input_search Tig", "click group_mgr.startSearchGroup", "frames 20");
        var gl2 = (groupList)Play.Get("group_mgr.groupList2_in_group_mgr");
        var rows = gl2.GetComponentsInChildren<groupClass>(true);
        rows[0].btn_GRP_touch.onClick.Invoke(); R("frames 20");
        S("groupList.txt_GrpName"); S("groupList.txt_GrpEmtiaz");
        F("displayUsersOfGroup", "u5;Reza;G8;Owls;10;100;1;2;0;1-");
        rows[1].btn_GRP_touch.onClick.Invoke(); R("frames 20");
        S("groupList.txt_GrpName"); S("groupList.txt_GrpEmtiaz");
        foreach (var l in Debug.logs.Where(l => l.Contains("Exception"))) o.WriteLine(l);
        } finally { GameServer.Folder = old; }
    }
}
