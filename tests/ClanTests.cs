/*
 * Drives the clan menus end to end through the menu scene. Each test reaches the game through Play
 * commands and reads the outgoing requests from GameServer.Requests, while Reply writes the text
 * the server returns for an endpoint into a per-test folder. Replies hold rows split by "-" for
 * clans and members and by "~" for chats and heart requests, with fields split by ";". The tests
 * cover creating and editing a clan, searching, joining, switching and leaving, admin work on
 * members and join requests, and then chat caching and asking for and giving lives.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Clans: group_mgr and its rows through the menu scene, the game server answering reads from reply files.
public class ClanTests
{
    // A player in the menu, signed up for clans (code_GRP "...."), with a reply folder of its own.
    static void Clan(Action play)
    {
        // The previous folder is kept so the finally block can restore it even when an assertion
        // inside play throws, so no reply files leak into later tests.
        var old = GameServer.Folder;
        // A fresh temporary directory starts each test with no reply files, so endpoints answer
        // only what that test wrote.
        GameServer.Folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            Play.InMenu();
            // Joining clans first means each test begins as a signed-up player before its own
            // steps run.
            Play.Run("click group_mgr.startCreateNewUser", "frames 5");
            play();
        }
        finally { GameServer.Folder = old; }
    }

    /// <summary>
    /// Writes the reply for an endpoint as "&lt;endpoint&gt;.txt" in the current folder and
    /// replaces any earlier reply, which lets a test change an answer between two reads.
    /// </summary>
    static void Reply(string endpoint, string text) => File.WriteAllText(Path.Combine(GameServer.Folder, endpoint + ".txt"), text);
    /// <summary>
    /// Takes the most recent request to the endpoint; Last throws when none was sent, so calling
    /// this doubles as a check that the request happened.
    /// </summary>
    static ServerRequest Sent(string endpoint) => GameServer.Requests.Last(r => r.endpoint == endpoint);
    /// <summary>
    /// Computes the expected hash the way the client should, as the MD5 of the text with
    /// group_mgr.secretKey_group appended.
    /// </summary>
    static string Hash(string s) => ((HSController)Play.Get("HSController")).Md5Sum(s + Play.Get("group_mgr.secretKey_group"));
    /// <summary>
    /// Accepts a path to either a GameObject or a Component and includes inactive children, so rows
    /// hidden after a kick or an answer are still returned and can be checked with activeSelf.
    /// </summary>
    static T[] Rows<T>(string list) where T : Component => (Play.Get(list) as GameObject ?? ((Component)Play.Get(list)).gameObject).GetComponentsInChildren<T>(true);
    static int Coins => OptionGen.itemOfOption_temp.Get<int>("coinNumber");
    static string Me => PlayerPrefs.GetString("code_user");

    [Fact]
    public void Create_costs_coins_and_marks_a_filtered_name_then_edit_keeps_the_level_and_takes_the_type()
    {
        Clan(() =>
        {
            // The fifth field, 50, is the level that the edit panel later shows and sends back
            // unchanged as level_need.
            Reply("displayMyGroup", "G1;sexy Lions;2;we play;50;0;1;0;0-");
            Play.Run("input group_mgr.name_GRP_Input sexy Lions", "input group_mgr.disc_GRP_Input we play", "click group_mgr.startCreateGroups_new", "frames 30");
            var c = Sent("CreateGroups_2func");
            // A new clan with no private toggle is sent with type_GRP "0" and ad_rank "5".
            Assert.Equal(("sexy Lions", "we play", "5", "0"), (c.fields["name_GRP"], c.fields["disc_GRP"], c.fields["ad_rank"], c.fields["type_GRP"]));
            // The create hash covers the player's code followed by the new clan code.
            Assert.Equal(Hash(Me + c.fields["code_GRP"]), c.fields["hash"]);
            Assert.Equal((50, c.fields["code_GRP"], 1), (Coins, PlayerPrefs.GetString("code_GRP"), PlayerPrefs.GetInt("role")));
            // The member count starts at 1 out of the 50 read from displayMyGroup.
            Assert.Equal("\"1/50\"", Play.Show("myGroup.txt_number_of_member"));

            Play.Run("click myGroup.instantiate_panel_info_GRP_edit");
            Assert.Equal("\"50\"", Play.Show("myGroup.txt_GrpLevelNeed_in_ppanel_info_GRP_edit"));
            ((myGroup)Play.Get("myGroup")).tgl_private.isOn = true;
            Play.Run("input myGroup.disc_GRP_Input new words", "click group_mgr.startUpdateGroups_edit", "frames 5");
            var e = Sent("updateGroup_edit");
            // The description and type come from the edit, with the private toggle giving type
            // "1", while level_need stays at the stored 50.
            Assert.Equal(("new words", "50", "1"), (e.fields["disc_GRP"], e.fields["level_need"], e.fields["type_GRP"]));
            // Unlike the create hash, the edit hash uses a fixed prefix before the clan code
            // instead of the player's code.
            Assert.Equal(Hash("l1llIIl1" + c.fields["code_GRP"]), e.fields["hash"]);

            var shop = (GameObject)Play.Get("btn_Handeler.Scrol_Shop");
            shop.SetActive(false);
            // A second create while already in a clan reopens the shop, and Assert.Single checks
            // that no second CreateGroups_2func was posted.
            Play.Run("click group_mgr.startCreateGroups_new", "frames 5");
            Assert.True(shop.activeSelf);
            Assert.Single(GameServer.Requests, r => r.endpoint == "CreateGroups_2func");
        });
    }

    [Fact]
    public void Search_lists_clans_asks_a_private_one_joins_switches_and_leaves_with_one_join_bonus()
    {
        Clan(() =>
        {
            // Two clans come back; the sixth field is 0 for Tigers and 1 for Owls, and Owls is the
            // one answered with a join request.
            Reply("displayGroups_search", "G7;Tigers;1;fast;0;0;12-G8;Owls;3;quiet;0;1;5-");
            Reply("displayUsersOfGroup", "u1;Ali;G7;Tigers;3;40;1;2;0;1-u2;Sara;G7;Tigers;1;30;0;0;0;0-");
            Play.Run("input group_mgr.name_GRP_Input_search Tig", "click group_mgr.startSearchGroup", "frames 20");
            var rows = Rows<groupClass>("group_mgr.groupList2_in_group_mgr");
            Assert.Equal(new[] { "Tigers", "Owls" }, rows.Select(r => r.txt_GRP.text));
            rows[0].btn_GRP_touch.onClick.Invoke();
            Play.Run("frames 20");
            // The score equals the sum of the fifth and sixth fields of the member rows: 3+40+1+30
            // = 74.
            Assert.Equal("\"74\"", Play.Show("groupList.txt_GrpEmtiaz"));
            Reply("displayUsersOfGroup", "u5;Reza;G8;Owls;10;100;1;2;0;1-");
            rows[1].btn_GRP_touch.onClick.Invoke();
            Play.Run("frames 20");
            // A new reply for the other clan gives 10+100 = 110, which shows that each touch reads
            // the members again.
            Assert.Equal("\"110\"", Play.Show("groupList.txt_GrpEmtiaz"));

            var b = (btn_Handeler)Play.Get("btn_Handeler");
            b.animateCoin[3].SetActive(false);
            rows[1].btn_ozvit.onClick.Invoke();
            Play.Run("frames 10");
            // Asking to join a private clan posts a heart request with counter -10 for that clan
            // instead of joining.
            Assert.Equal(("G8", "-10"), (Sent("addHeart_Req_row_GRP_private").fields["code_GRP"], Sent("addHeart_Req_row_GRP_private").fields["help_Req_counter"]));
            Assert.Equal("منتظر تایید", rows[1].txt_ozviat.text);
            // The coin animation is turned off beforehand, so seeing it active again proves that
            // this step showed it.
            Assert.Equal((250, true), (Coins, b.animateCoin[3].activeSelf));

            rows[0].btn_ozvit.onClick.Invoke();
            Play.Run("frames 40");
            var j = Sent("JoinGroup_2func");
            // The join hash is built from the player's code and the clan name, not the clan code.
            Assert.Equal(("G7", "Tigers", Hash(Me + "Tigers")), (j.fields["code_GRP"], j.fields["name_GRP"], j.fields["hash"]));
            // Coins are still 250 after the real join, so asking and then joining gave one bonus
            // only.
            Assert.Equal(("G7", 250), (PlayerPrefs.GetString("code_GRP"), Coins));
            Assert.Equal("joinEsM_fLage", Sent("addChat_row").fields["payam"]);

            Reply("displayGroups_search", "G5;Eagles;3;quiet;0;0;5-");
            Play.Run("click group_mgr.startSearchGroup", "frames 20");
            Rows<groupClass>("group_mgr.groupList2_in_group_mgr")[0].btn_ozvit.onClick.Invoke();
            // Joining while already in a clan opens the change panel, which names the current and
            // the new clan.
            Assert.Equal(("active", "\"Tigers\"", "\"Eagles\""), (Play.Show("group_mgr.Panel_changeGRP"), Play.Show("group_mgr.txt_curr_grp"), Play.Show("group_mgr.txt_jadid_grp")));
            Play.Run("click group_mgr.startchangeGroup_3func", "frames 40");
            // The change request sends both the new code and the previous one.
            Assert.Equal(("G5", "G7"), (Sent("changeGroup_3func").fields["code_GRP_jadid"], Sent("changeGroup_3func").fields["code_GRP_ghabli"]));
            Assert.Equal("G5", PlayerPrefs.GetString("code_GRP"));

            Reply("displayGroups_pishnahadi", "G9;Bears;1;big;0;0;7-");
            Play.Run("click group_mgr.startUserLeaveGroup", "frames 20");
            Assert.Equal("G5", Sent("UserLeaveGroup_2func").fields["code_GRP"]);
            Assert.Equal("leftEsM_fLage", Sent("addChat_row").fields["payam"]);
            // Leaving puts back the "...." code and role -1, and the suggested clans replace the
            // list.
            Assert.Equal(("....", -1), (PlayerPrefs.GetString("code_GRP"), PlayerPrefs.GetInt("role")));
            Assert.Equal("Bears", Rows<groupClass>("groupList").Single().txt_GRP.text);

            Reply("displayGroups_search", "");
            Play.Run("click group_mgr.startSearchGroup", "frames 20");
            Assert.Empty(Rows<groupClass>("group_mgr.groupList2_in_group_mgr"));
            // An empty reply gives no rows and plays the not-found animation.
            Assert.Equal("active", Play.Show("group_mgr.anim_text_result_not_found"));
        });
    }

    [Fact]
    public void Admin_sees_members_and_details_kicks_one_and_answers_each_join_request_by_its_own_row()
    {
        Clan(() =>
        {
            // The sixth field here is 1, shown below as the private type, and the eighth, 4, as
            // the help counter.
            Reply("displayMyGroup", "G1;Lions;2;we play;0;1;3;4;0-");
            Reply("displayUsersOfGroup", Me + ";Me;G1;Lions;0;1;1;0;0;0-u2;Sara;G1;Lions;3;40;0;2;0;1-u3;Omid;G1;Lions;1;30;0;0;0;0-");
            Reply("displayHeartOfGroup", "u9;Nima;-10;1~u8;Tara;-10;2~");
            Play.Run("input group_mgr.name_GRP_Input Lions", "click group_mgr.startCreateGroups_new", "frames 30", "click btn_Handeler.show_myTeam", "frames 20");
            var rows = Rows<userClass>("userList_in_myGRP");
            Assert.Equal(new[] { "Me", "Sara", "Omid" }, rows.Select(r => r.txt_USER.text));
            // The score is 0+1+3+40+1+30 = 75 across the three members, and u2 is the one stored
            // under code_user_jaaneshin_admin.
            Assert.Equal(("\"75\"", "\"3\"", "u2"), (Play.Show("myGroup.txt_GrpEmtiaz_in_panel_info"), Play.Show("myGroup.number_of_member2_in_panel_info"), PlayerPrefs.GetString("code_user_jaaneshin_admin")));
            Play.Run("click myGroup.instantiate_panel_info_GRP");
            Assert.Equal(("\"Lions\"", "\"خصوصی\"", "\"4\""), (Play.Show("myGroup.txt_GrpName_in_panel_info"), Play.Show("myGroup.txt_GrpType_in_panel_info"), Play.Show("myGroup.txt_GrpHelp_counter_in_panel_info")));

            rows[1].btn_user_touch.onClick.Invoke();
            Assert.Equal(("\"Sara\"", "active"), (Play.Show("userList_in_myGRP.txt_Member_Panel_3btn"), Play.Show("userList_in_myGRP.btn_shoot.gameObject")));
            Play.Run("click group_mgr.show_Panel_shoot_Member", "click group_mgr.startShootUser_from_Grp_byAdmin_new", "frames 5");
            // The kick hash uses the kicked player's code plus a fixed suffix.
            Assert.Equal(("u2", "Sara", Hash("u2" + "1lllIl1")), (Sent("ShootUser_from_Grp_3func").fields["code_user"], Sent("ShootUser_from_Grp_3func").fields["name_user"], Sent("ShootUser_from_Grp_3func").fields["hash"]));
            // A kicked row stays in the list but is hidden.
            Assert.False(rows[1].gameObject.activeSelf);

            Reply("displayUsersOfGroup", Me + ";Me;G1;Lions;0;1;1;0;0;0-u3;Omid;G1;Lions;1;30;0;0;0;0-");
            ((btn_Handeler)Play.Get("btn_Handeler")).read_UsersOf_myGroup = 0;
            // read_UsersOf_myGroup is set to 0 before the team is reopened, and with Sara gone the
            // score becomes 0+1+1+30 = 32.
            Play.Run("click btn_Handeler.show_myTeam", "frames 20", "click myGroup.instantiate_panel_info_GRP", "frames 5");
            // After the kick u3 becomes the stored code_user_jaaneshin_admin, and
            // updateGroup_member reports the two remaining members.
            Assert.Equal(("\"32\"", "u3", "2"), (Play.Show("myGroup.txt_GrpEmtiaz_in_panel_info"), PlayerPrefs.GetString("code_user_jaaneshin_admin"), Sent("updateGroup_member").fields["number_of_member"]));

            Play.Run("click group_mgr.start_chatOfGroup", "seconds 3");
            var reqs = Rows<req_ozviatClass>("heartList");
            Assert.Equal(new[] { "Nima", "Tara" }, reqs.Select(r => r.txt_UserName.text));
            reqs[0].btn_allow_join.onClick.Invoke();
            reqs[1].btn_reject_join.onClick.Invoke();
            Play.Run("frames 5");
            // Allowing a request posts the join for the requester with role "9" and a join chat
            // line in that player's name.
            Assert.Equal(("u9", "9"), (Sent("JoinGroup_2func_GRP_private").fields["code_user"], Sent("JoinGroup_2func_GRP_private").fields["role"]));
            Assert.Equal(("u9", "Nima", "joinEsM_fLage"), (Sent("addChat_row").fields["code_user"], Sent("addChat_row").fields["name_user"], Sent("addChat_row").fields["payam"]));
            // Rejecting posts the requester to the blacklist; both answered rows are then hidden.
            Assert.Equal("u8", Sent("addBlackList_row_GRP_private").fields["code_user"]);
            Assert.False(reqs[0].gameObject.activeSelf || reqs[1].gameObject.activeSelf);
        });
    }

    [Fact]
    public void Chat_reads_and_caches_sends_and_lives_are_asked_and_helped_with_every_clan_coroutine_running_to_its_end()
    {
        Clan(() =>
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The newest message comes first in the reply, and the other is two hours older (now -
            // 7200).
            Reply("displayChatOfGroup2", "u2;Sara;hi all;" + now + "~" + Me + ";Me;welcome;" + (now - 7200) + "~");
            Reply("displayHeartOfGroup", "u2;Sara;2;" + (now - 60) + "~");
            Play.Run("input group_mgr.name_GRP_Input Lions", "click group_mgr.startCreateGroups_new", "frames 30", "click group_mgr.start_chatOfGroup", "seconds 3");
            var chat = Rows<MsgClass>("chatList.content_of_ScrollChat");
            // Rows are shown oldest first, in the reverse of the reply order, with a relative time
            // for each.
            Assert.Equal(new[] { "Me:welcome:2 ساعت پیش", "Sara:hi all:لحظاتی پیش" }, chat.Select(m => m.txt_UserName.text + ":" + m.txt_Msg.text + ":" + m.txt_MsgTime.text));
            // The cache in chat1 begins with the newest row.
            Assert.StartsWith("u2;Sara;hi all", PlayerPrefs.GetString("chat1"));

            Play.Run("input group_mgr.chat_Input see you-soon", "click group_mgr.startCreateChat", "frames 5");
            var c = Sent("addChat_row");
            // A "-" in a sent message goes out as "_", because "-" separates reply rows, and the
            // hash covers the username and time_payam.
            Assert.Equal(("see you_soon", Hash(PlayerPrefs.GetString("username") + c.fields["time_payam"])), (c.fields["payam"], c.fields["hash"]));
            // The list still shows the message as typed.
            Assert.Equal("see you-soon", Rows<MsgClass>("chatList.content_of_ScrollChat").Last().txt_Msg.text);

            Play.Run("click group_mgr.startCreateHeart_Req", "frames 5");
            var h = Sent("addHeart_Req_row");
            Assert.Equal(("0", PlayerPrefs.GetString("code_GRP")), (h.fields["help_Req_counter"], h.fields["code_GRP"]));
            // After asking for lives, timer_on3 is set and the ask button can't be pressed.
            Assert.Equal(("true", "False"), (PlayerPrefs.GetString("timer_on3"), Play.Show("btn_Handeler.btn_Ask_lives.interactable")));

            var sara = Rows<heartClass>("heartList").Single(r => r.code_USER_cls == "u2");
            sara.btn_Help.onClick.Invoke();
            Play.Run("frames 5");
            Assert.Equal("u2", Sent("help_Req_4func").fields["code_user_req_dahande"]);
            // Helping raises Sara's counter from 2 to 3, disables her help button, and stores her
            // request's time in helped1.
            Assert.Equal(("3", false, (now - 60).ToString()), (sara.txt_help_Req_counter.text, sara.btn_Help.interactable, PlayerPrefs.GetString("helped1")));
            // Every clan coroutine has to end without an exception logged from group_mgr.
            Assert.DoesNotContain(Debug.logs, l => l.StartsWith("Exception") && l.Contains("at group_mgr.") && !l.Contains("TV"));

            Reply("displayChatOfGroup2", "u3;Omid;later;" + now + "~");
            // Restarts on the same prefs file, so the cached chat from before must be loaded
            // again.
            Play.Fresh(PlayerPrefs.FilePath);
            Play.Run("frames 30", "click group_mgr.start_chatOfGroup", "seconds 3");
            // The next read asks only for messages after the newest cached time.
            Assert.Equal(now.ToString(), Sent("displayChatOfGroup2").fields["time_payam_akhar"]);
            // Cached and new messages are merged, oldest first.
            Assert.Equal(new[] { "welcome", "hi all", "later" }, Rows<MsgClass>("chatList.content_of_ScrollChat").Select(m => m.txt_Msg.text));
        });
    }
}
