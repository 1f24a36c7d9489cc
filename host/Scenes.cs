/*
 * Builds the game's four scenes in code, under build indices 0 to 3, each builder making
 * GameObjects, adding the game's components and filling their fields directly. Small helpers (Go,
 * On, With, Each, At, Box) make and place objects. Give and Hidden fill fields by reflection,
 * matching field names against filters or space-separated lists. Scenes 1 to 3 share Core, and the
 * level and league scenes also share Play, the copied play set. Order matters: Marhale and several
 * lines in Core and Menu call FindObjectOfType on objects that an earlier Each call in the same
 * builder created, so Core must run before Marhale.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using norlatro.Tag_ConnectToServer;

public static class Scenes
{
    /// <summary>
    /// Each scene gets a build index, a name and a builder; "load" in the commands accepts either
    /// the index or the name.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, "loading", Loading);
        SceneManager.Register(1, "main_menu", Menu);
        SceneManager.Register(2, "marhalei_scene", Level);
        SceneManager.Register(3, "league_match", League);
    }

    /// <summary>
    /// The new object is parented with worldPositionStays false, so its local transform values stay
    /// as created. Activeness is set last, and components are added by callers afterwards.
    /// </summary>
    static GameObject Go(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.SetParent(parent.transform, false);
        g.SetActive(active);
        return g;
    }
    /// <summary>
    /// Makes a new object holding the single component T and returns that component.
    /// </summary>
    static T On<T>(string name, string tag = "Untagged", GameObject parent = null, bool active = true) where T : Component => Go(name, tag, parent, active).AddComponent<T>();
    static GameObject With(GameObject g, params Type[] ts) { foreach (var t in ts) g.AddComponent(t); return g; }
    static void Each(params Type[] ts) => Each(null, ts);
    /// <summary>
    /// Makes one object per type, named after the type, holding just that component.
    /// </summary>
    static void Each(GameObject parent, params Type[] ts) { foreach (var t in ts) Go(t.Name, "Untagged", parent).AddComponent(t); }
    /// <summary>
    /// The object is built inside the lambda given to Engine.Asset, and the GameObject it hands
    /// back is what prefab fields receive.
    /// </summary>
    static GameObject Prefab(string name, string tag, params Type[] ts) => Engine.Asset(() => With(Go(name, tag), ts));
    /// <summary>
    /// T is added first, ahead of the other types, and returned from the built prefab.
    /// </summary>
    static T Row<T>(string name, string tag, params Type[] ts) where T : Component => Prefab(name, tag, ts.Prepend(typeof(T)).ToArray()).GetComponent<T>();
    /// <summary>
    /// Sets world position and local scale, and returns the same object so calls can be nested.
    /// </summary>
    static GameObject At(GameObject g, float x, float y, float z, float sx = 1, float sy = 1, float sz = 1)
    {
        g.transform.position = new Vector3(x, y, z);
        g.transform.localScale = new Vector3(sx, sy, sz);
        return g;
    }
    /// <summary>
    /// A goal box of scale 7 × 2.4 × 1, centred 1.2 up at the given z, with a child for each corner
    /// trigger. With alaki set, no box colliders are added at all; the flag, the camera and the
    /// four corners' interBall components are stored on colider_tuye_darvaze.
    /// </summary>
    static GameObject Goal(GameObject parent, float z, GameObject cam, bool alaki = false)
    {
        var goal = At(With(Go("darvaze", "Untagged", parent), typeof(colider_tuye_darvaze)), 0, 1.2f, z, 7, 2.4f, 1);
        if (!alaki) Box(goal, true);
        var gc = goal.GetComponent<colider_tuye_darvaze>();
        // The index k fixes the place: k 0 is (-0.35, 0.25), k 1 (0.35, 0.25), k 2 (-0.35, -0.25)
        // and k 3 (0.35, -0.25), local to the goal, matching the type order Up_Left, Up_Right,
        // Down_Left, Down_Right.
        var c = new[] { typeof(Goaler_Trigger_Up_Left), typeof(Goaler_Trigger_Up_Right), typeof(Goaler_Trigger_Down_Left), typeof(Goaler_Trigger_Down_Right) }
            .Select((t, k) => { var g = With(Go(t.Name, "Untagged", goal), t, typeof(interBall)); g.transform.localPosition = new Vector3(k % 2 == 0 ? -0.35f : 0.35f, k < 2 ? 0.25f : -0.25f, 0); g.transform.localScale = new Vector3(0.3f, 0.5f, 1); if (!alaki) Box(g, true); return g.GetComponent<interBall>(); }).ToArray();
        (gc.interBall_1, gc.interBall_2, gc.interBall_3, gc.interBall_4, gc.mainCamera, gc.alaki) = (c[0], c[1], c[2], c[3], cam, alaki);
        return goal;
    }

    /// <summary>
    /// A shot ball tagged "Ball": scale 0.4, 0.5 up, at the given z, with a solid box. Being
    /// kinematic, the physics engine will not move it until a script changes the flag.
    /// </summary>
    static GameObject Kick(GameObject parent, string name, Type t, float z)
    {
        var k = At(With(Go(name, "Ball", parent), typeof(Rigidbody), typeof(TrailRenderer), t), 0, 0.5f, z, 0.4f, 0.4f, 0.4f);
        Box(k, false);
        var rb = k.GetComponent<Rigidbody>();
        (rb.isKinematic, rb.useGravity) = (true, true);
        return k;
    }

    static BoxCollider Box(GameObject g, bool trigger) { var b = g.AddComponent<BoxCollider>(); b.isTrigger = trigger; return b; }

    // A keeper's solid body, right behind its touch trigger, so that a ball touches him before it is stopped; off until a shot turns it on.
    static GameObject Body(GameObject keeper)
    {
        var b = Go("colider_badan", "Untagged", keeper, false);
        // The keeper's scale is applied to this offset; with Play's keeper at z 14.6 and z-scale
        // 0.5, the body sits at z 15.1.
        b.transform.localPosition = new Vector3(0, 0, 1);
        Box(b, false);
        return b;
    }

    /// <summary>
    /// For each public field of o whose name passes the filter and whose type is GameObject or a
    /// Component, makes a new object named after the field, adds the field's component type and
    /// then T, and stores the object or that component in the field. Fields of other types, arrays
    /// included, are skipped.
    /// </summary>
    static void Give<T>(object o, Func<string, bool> which) where T : Component
    {
        foreach (var f in o.GetType().GetFields().Where(f => which(f.Name)))
        {
            if (f.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(f.FieldType)) continue;
            var g = Go(f.Name);
            // Every GameObject already has a Transform, so for Transform fields only T is added.
            if (f.FieldType != typeof(GameObject) && f.FieldType != typeof(Transform)) g.AddComponent(f.FieldType);
            g.AddComponent<T>();
            f.SetValue(o, f.FieldType == typeof(GameObject) ? g : (object)g.GetComponent(f.FieldType));
        }
    }

    static OptionGen Items(OptionGen og)
    {
        // Split(' ') keeps the names in the string's order; a doubled space would add an empty
        // name.
        og.Option_latin_Name_arr = ("bazikonDefault Ball_sade shodi_adi1 shodi_adi2 shodi_adi3 shodi_adi4 shodi_adi5 shodi_adi6 drible_sade shoot_sade " +
            "shoaar1 avator1 bazikon1 jump_poshtak shodi_cr7 shoot_bargardoon Separ_sade1 narenjak_doodza1 Ball_atashi Ball_enfejar_ghoal_shodan " +
            "roghan_dar_masir shoaar2 avator2 avator3 bazikon2 dirble_zeidani Separ_ghodrati1 shodi_gun shoot_acrobat narenjak_enfejari1 " +
            "darvazeban_gij shoaar3 avator4 avator5 bazikon3 jadoogar1 laser1 shodi_gitar chizkhor_kardan_bazikon parandeye_shytoon shoaar4 " +
            "ghate_barghe_varzeshga avator6 avator7 avator8 shodi_tratcor shodi_f14 jadoogar2 darvazeban_hang zarib_zed_separ2 zaribe_coin " +
            "zaribe_cup shoaar5 avator9 avator10 avator11 bazikonGirl1 bazikonGirl2 bazikonOstoreh1").Split(' ');
        return og;
    }

    /// <summary>
    /// total_script comes first, then the extra types, all on one object named and tagged "Total".
    /// </summary>
    static total_script Total(params Type[] more) => With(Go("Total", "Total"), more.Prepend(typeof(total_script)).ToArray()).GetComponent<total_script>();

    static morabi Morabi()
    {
        // The panel starts inactive, and its own field points back at its GameObject.
        var m = On<morabi>("Panel_help_morabi", active: false);
        m.Panel_help_morabi = m.gameObject;
        return m;
    }

    // 0: loads server time, chests, game properties and the items, and holds the first-start team choice.
    static void Loading()
    {
        Total();
        Morabi();
        // The loading bar and the server loader share one object.
        With(Go("LoadingBar"), typeof(LoadingBarScript), typeof(load_primary_data_from_server));
        Items(On<OptionGen>("OptionGen"));
        Each(typeof(sandoogh), typeof(btn_Handeler));
    }

    // Shared by scenes 1-3: game state, items, buttons, sounds, tutorial steps, clans, leaderboards, inbox, timers.
    static btn_Handeler Core(total_script t)
    {
        // A new inactive help panel is made here and given to total_script.
        t.Panel_help_morabi = Morabi().gameObject;
        t.jameieTur_enferadi = 10;
        var b = On<btn_Handeler>("btn_Handeler");
        // Each img_loc…_coin field of btn_Handeler gets its own object with tolid_delkhah_coin,
        // and each …_gem field with tolid_delkhah_gem on the next line.
        Give<tolid_delkhah_coin>(b, n => n.StartsWith("img_loc") && n.EndsWith("_coin"));
        Give<tolid_delkhah_gem>(b, n => n.StartsWith("img_loc") && n.EndsWith("_gem"));
        Give<motion_zaraban_ui>(b, n => n == "bg_coin" || n == "bg_almas");
        Give<motion_zaraban_ui>(t, n => n == "btn_narenjak_doodza");
        Give<motion_zaraban_ui>(On<sandoogh>("sandoogh"), n => n.EndsWith("_result_game") || n == "txt_tedad_jayeze_cup");
        With(Go("Canvas"), typeof(Canvas), typeof(setLayer_start));
        var gm = On<group_mgr>("group_mgr");
        // The create panel's two toggles are discarded; only the group is kept.
        gm.tgl_GroupType = Kind("tgl_GroupType", out _, out _);
        (gm.txt_level_need = On<Text>("txt_level_need")).text = "0";
        Give<motion_zaraban_ba_stop>(gm, n => n == "btn_avatar_profile");
        var og = Items(On<OptionGen>("OptionGen"));
        // One items panel and one shop panel, which the items screen and the menu's handlers both open and close.
        var items = On<ScrollRect>("Scrol_myOption_and_disOption", active: false);
        items.content = (RectTransform)Go("content", parent: items.gameObject).transform;
        // The same items panel goes into both OptionGen and btn_Handeler.
        og.Scrol_myOption_and_disOption = b.Scrol_myOption_and_disOption = items.gameObject;
        og.goalPrefab = Row<OptionClass>("option_card", "Untagged");
        og.panel_shop = b.Scrol_Shop = With(Go("Scrol_Shop", active: false), typeof(Canvas), typeof(ScrollRect));
        // Four empty slots.
        b.animateGem = new GameObject[4];
        Each(typeof(ui_sound), typeof(Engage_mgr), typeof(mainform_Eg_stp), typeof(mamoriat_Eg_stp),
            typeof(moarefi_Eg_stp), typeof(learnOption_Eg_stp), typeof(selectBazikon_Eg_stp),
            typeof(reload_Eg_stp), typeof(timer_heart), typeof(timerHeartInfinity), typeof(timer3),
            typeof(GameProperties_set), typeof(HSController), typeof(btnRelateBacktory), typeof(blackList_mgr), typeof(profile_mgr),
            typeof(myRank), typeof(myRankGRP), typeof(myRankCupStep), typeof(myUser), typeof(myGroup), typeof(groupCreate),
            typeof(userCtrl), typeof(resultGrpBattle), typeof(myGrpBattle), typeof(timerToStartBattle), typeof(myYTZcup),
            typeof(timerToStartYTZcup), typeof(userLeaderYTZcupList), typeof(timer_turnoment_star),
            typeof(turnament_enferadi_Marhaleii), typeof(Tur_mgr), typeof(tv_mgr), typeof(tvGroup_mgr), typeof(massageUP_TV),
            typeof(sale_mgr), typeof(saleTimer), typeof(saleTimer_offline), typeof(guide_mgr));
        var mg = UnityEngine.Object.FindObjectOfType<myGroup>();
        // The edit group's toggles are handed to myGroup through out, so myGroup's tgl_public and
        // tgl_private are the toggles inside that group.
        gm.tgl_GroupType_Groups_edit = Kind("tgl_GroupType_Groups_edit", out mg.tgl_public, out mg.tgl_private);
        // One Text serves both group_mgr and myGroup.
        gm.txt_level_need_Groups_edit = mg.txt_GrpLevelNeed_in_ppanel_info_GRP_edit = On<Text>("txt_level_need_Groups_edit");
        On<gamePlay_Eg_stp>("gamePlay_Eg_stp").Panel_dastMasirBall = On<check_shoot>("Panel_dastMasirBall", active: false).gameObject;
        On<tv_mainAnim>("tv_main", active: false);
        On<userleaderList>("userleaderList").usersLeaderPrefab = Row<userleaderClass>("radif_user", "bg_user");
        On<grpleaderList>("grpleaderList").grpleaderPrefab = Row<grpleaderClass>("radif_grp", "bg_user");
        On<userList_in_GRPList>("userList_in_GRPList").usersPrefab = Row<userClass>("radif_member", "bg_user");
        On<userList_in_myGRP>("userList_in_myGRP").usersPrefab = Row<userClass>("radif_member", "bg_user");
        On<userLeaderBattleList>("userLeaderBattleList").usersLeaderBattlePrefab = Row<userLeaderBattleClass>("radif_battle", "bg_userLeaderBattle");
        var c = On<chatList>("chatList");
        c.payam_Me_Prefab = Row<MsgClass>("payam_me", "chat_radif");
        // The other side's message row adds otherMsgClass after MsgClass.
        c.payam_Other_Prefab = Row<MsgClass>("payam_other", "chat_radif", typeof(otherMsgClass));
        var h = On<heartList>("heartList");
        h.heart_req_MePrefab = Row<heartClass>("heart_me", "chat_radif");
        h.heart_req_OtherPrefab = Row<heartClass>("heart_other", "chat_radif");
        h.req_ozviat_Prefab = Row<req_ozviatClass>("req_ozviat", "chat_radif");
        // One row prefab, one hidden info panel and the six Texts below are shared by both group
        // lists.
        var row = Row<groupClass>("radif_group", "bg_group");
        var info = Go("panel_info_GRP_and_member", active: false);
        // Each Text made by this local function is a child of the info panel.
        Text T(string n) => On<Text>(n, parent: info);
        var (nm, ds, lv, ty, cn, em) = (T("txt_GrpName"), T("txt_GrpDisc"), T("txt_GrpLevelNeed"), T("txt_GrpType"), T("txt_number_of_member"), T("txt_GrpEmtiaz"));
        // The second list is also stored in group_mgr, by the assignment inside the array.
        foreach (var l in new[] { On<groupList>("groupList"), gm.groupList2_in_group_mgr = On<groupList>("groupList2") })
            (l.groupPrefab, l.panel_info_GRP_and_member, l.txt_GrpName, l.txt_GrpDisc, l.txt_GrpLevelNeed, l.txt_GrpType, l.txt_number_of_member, l.txt_GrpEmtiaz) = (row, info, nm, ds, lv, ty, cn, em);
        var i = On<inboxList>("inboxList");
        i.heartInboxPrefab = Inbox("inbox_heart");
        i.heartInboxPrefab_SandooghSetare = Inbox("inbox_sandoogh_setare");
        i.heartInboxPrefab_sandugh_marhaleii = Inbox("inbox_sandoogh_marhale");
        return b;
    }

    // A clan panel's public/private choice, public on, as the create and edit panels hold it.
    static ToggleGroup Kind(string name, out Toggle pub, out Toggle priv)
    {
        var g = On<ToggleGroup>(name);
        (pub, priv) = (On<Toggle>("tgl_public", parent: g.gameObject), On<Toggle>("tgl_private", parent: g.gameObject));
        pub.group = priv.group = g;
        pub.isOn = true;
        return g;
    }

    /// <summary>
    /// Each inbox row prefab has a btn_get child holding Button, Image and tolid_delkhah_heart, and
    /// btn_get stores that Button.
    /// </summary>
    static heartInboxClass Inbox(string name) => Engine.Asset(() =>
    {
        var r = On<heartInboxClass>(name, "bg_heart_inbox");
        r.btn_get = With(Go("btn_get", parent: r.gameObject), typeof(Button), typeof(Image), typeof(tolid_delkhah_heart)).GetComponent<Button>();
        return r.gameObject;
    }).GetComponent<heartInboxClass>();

    static Main_marhaleHA Marhale()
    {
        var mm = On<Main_marhaleHA>("Main_marhaleHA", "halate_marhaleii");
        Give<motion_zaraban_ba_stop>(mm, n => n == "timer_Obj" || n == "btnStartNormal" || n == "btnStartCUP" || n == "panel_SandughSetare");
        Give<main_dastan>(mm, n => n == "MainDastan");
        With(Go("SandooghMarhale"), typeof(Image), typeof(SandooghMarhale));
        With(Go("SandooghSetare"), typeof(Image), typeof(SandooghSetare));
        Each(typeof(taraaz), typeof(mainDaste), typeof(mamuriatHaa), typeof(ruzane_chalesh), typeof(Main_Penalty));
        Hidden(mm, "pishnahad baziMikonam_free baziMikonam_nofree panel_bishtarFekrKon kambudJoonStartBtn pause_plane");
        // mamuriatHaa exists from the Each two lines above.
        var mh = UnityEngine.Object.FindObjectOfType<mamuriatHaa>();
        Hidden(mh, "listMamuruat tekrarMarhale kambubJoon");
        var e = UnityEngine.Object.FindObjectOfType<Engage_mgr>();
        Hidden(e, "Panel_Sorting Panel_option_off Panel_gamePlayMarahel Panel_payanMarhale");
        (e.Panel_listMamuriat, e.Panel_background_mainScreen) = (mh.listMamuruat, Go("Panel_background_mainScreen"));
        Hidden(UnityEngine.Object.FindObjectOfType<mamoriat_Eg_stp>(), "pikan_star1 pikan_star2 pikan_star3");
        Hidden(UnityEngine.Object.FindObjectOfType<mainform_Eg_stp>(), "Panel_Amoozesh_btn_marhalei Panel_Amoozesh_Sandoogh_setare");
        Hidden(UnityEngine.Object.FindObjectOfType<selectBazikon_Eg_stp>(), "Panel_unlock_new_bazikon GreenCore_BazikonUnlocK_eFECT CFX3_MagicAura_B_Runic_BazikonUnlocK_eFECT");
        return mm;
    }

    // Panels and pointers the scene holds hidden until a script shows them (an array gets three).
    static void Hidden(object o, string names)
    {
        foreach (var n in names.Split(' '))
        {
            var f = o.GetType().GetField(n);
            f.SetValue(o, f.FieldType == typeof(GameObject) ? Go(n, active: false) : Enumerable.Range(0, 3).Select(k => Go(n + k, active: false)).ToArray());
        }
    }

    // 1: the main menu.
    static void Menu()
    {
        // Total before Core, Core before Marhale, so that their lookups find what the earlier
        // steps made.
        var t = Total();
        t.sandughBordZ_active = true;
        var b = Core(t);
        Marhale();
        Each(typeof(load_primary_data_from_server));
        // Five levelManagar objects named "1" to "5".
        foreach (var n in new[] { "1", "2", "3", "4", "5" }) On<levelManagar>(n);
        Each(typeof(InAppStore), typeof(card_random_in_shop), typeof(chalesh_mgr), typeof(timer_chalesh), typeof(kart_ruzane), typeof(SponserBox_TimeDec),
            typeof(reward_mgr), typeof(press_mainPage_navarPaiin), typeof(halate_lock),
            typeof(halate_open), typeof(halate_timerSandugh), typeof(sandughMotion1), typeof(pressIcon), typeof(change_scale),
            typeof(scale0ta100), typeof(balaPaiinParidan), typeof(ui_motion),
            typeof(instanstiateClip), typeof(entekhab_random), typeof(mixSound), typeof(cheknevisProfile), typeof(off_Awake),
            typeof(resetPotionOnElable), typeof(sortingLayer), typeof(new_option_Gen), typeof(Online_mgr),
            typeof(animSpineMilaria));
        // Each mover's endMotion is a fresh object 100 along x.
        On<moveABAB>("moveABAB").endMotion = At(Go("endMotion"), 100, 0, 0);
        On<move_AB>("move_AB").endMotion = At(Go("endMotion"), 100, 0, 0);
        Give<motion_zaraban_ba_stop>(On<daily_Reward>("daily_Reward"), n => n == "btn_avatar_profile");
        var ns = On<new_sandoogh>("new_sandoogh");
        ns.cardPrefab = Row<OptionClass>("card", "Untagged");
        // Nine daily cards and three each of the other two kinds, named kart_ruzane0 to
        // kart_ruzane8 and so on.
        ns.newGoal_daily = Cards("kart_ruzane", 9);
        ns.newGoal__setare = Cards("kart_setare", 3);
        ns.newGoal_marhalei = Cards("kart_marhale", 3);
        (b.Panel_Main_menu, b.main_form) = (Go("Panel_Main_menu"), Go("main_form"));
        Hidden(b, "Panel_exit");
        Hidden(UnityEngine.Object.FindObjectOfType<OptionGen>(), "Panel_update_game");
        Hidden(UnityEngine.Object.FindObjectOfType<InAppStore>(), "Panel_kharid_fail_msg");
        b.Scrol_sandoogh_is_open = On<ejra_mohtaayeSandugh>("Scrol_sandoogh_is_open", active: false).gameObject;
        With(Go("card_drag"), typeof(CanvasGroup), typeof(LayoutElement), typeof(Drag));
        Each(typeof(Drop));
        With(Go("txt_gradient"), typeof(Text), typeof(UITextGradient), typeof(SetDirty));
        With(Go("spine"), typeof(Spine.Unity.SkeletonGraphic), typeof(animation_spine_milaria));
        With(Go("dev", active: false), typeof(cheknevis_GA));
    }

    /// <summary>
    /// n objects named name0 to name(n-1), each with OptionClass and selectionOption_temp.
    /// </summary>
    static GameObject[] Cards(string name, int n) =>
        Enumerable.Range(0, n).Select(k => With(Go(name + k), typeof(OptionClass), typeof(selectionOption_temp))).ToArray();

    // The play set a level round or a league turn copies: player, balls, camera, goal, keepers, enemies, power-ups.
    static GameObject Play(bool league) => Engine.Asset(() =>
    {
        // The root is tagged copy_All; only the league version adds result_khushe.
        var root = With(Go("copy_All", "copy_All"), typeof(copy_All), typeof(pe_es), typeof(generate_enemy), typeof(leyzerha_ch),
            typeof(swichTotalEnemy), typeof(soundBirunZADAN), typeof(Shoot_katdar), typeof(difrentPlacePlayer), typeof(manage_rollBall_in_syberia));
        if (league) root.AddComponent<result_khushe>();
        var player = At(With(Go("mplayer", "mplayer", root), typeof(Animator), typeof(AudioSource), typeof(moveX_mainPlayer),
            typeof(DribleHA), typeof(stopMotionPlayer), typeof(ball_in_run), typeof(ball_bargardoon12), typeof(acrobatSH_transform),
            typeof(bargardoon_transform)), 0, 0, 0);
        Box(player, false);
        var model = With(Go("Soccer_player", "Untagged", player), typeof(Animator), typeof(AudioSource), typeof(shoot_player),
            typeof(chek_animMainPlayer), typeof(shadi_mainPlayer), typeof(goalNashodan_mainPlayer), typeof(shadi_goal_shodan),
            typeof(fantezi), typeof(f15_bombHA), typeof(ball_shoot_fantazy));
        Box(With(Go("boxcolider_barkhord", "boxcolider_barkhord", player), typeof(barkhord_player_enemy), typeof(separ)), true);
        // The rolling ball starts at z 1, 0.5 up, scale 0.4.
        var roll = At(With(Go("Ball", "Ball", root), typeof(Rigidbody), typeof(PlayerControllerBall), typeof(ball_rotate),
            typeof(ball_motion), typeof(Animator)), 0, 0.5f, 1, 0.4f, 0.4f, 0.4f);
        Box(roll, false);
        // Two shot balls at z 9: the player's with Shoot and the computer's with ShootAI.
        var ball = Kick(root, "katdar_ball", typeof(Shoot), 9);
        var es = Kick(root, "SHootES_ball", typeof(ShootAI), 9);
        var akh = At(With(Go("akhare_h_player", "akhare_h_player", root), typeof(akhare_harkat)), 0, 0, 8);
        // The main camera stands at (0, 2, -6), behind the player at the origin.
        var cam = At(With(Go("Main Camera", "MainCamera", root), typeof(Camera), typeof(AudioSource), typeof(Animator), typeof(ray),
            typeof(charkheshe_mainCamera), typeof(cameraHA), typeof(charkhesh_moghe_akhareHarkat)), 0, 2, -6);
        Each(root, typeof(masirHarkatToop), typeof(SwipeTrail));
        var camBall = At(With(Go("Camera_rollBall", "Untagged", root), typeof(Camera), typeof(CameraControllerBall)), 0, 3, -5);
        var goal = Goal(root, 16, cam);
        // The keeper stands at z 14.6, 1.4 in front of the goal at z 16, with a trigger box of
        // scale 1 × 2 × 0.5. The second keeper below shares the spot but has no collider.
        var keeper = At(With(Go("Goaler", "Untagged", root), typeof(Animator), typeof(GoalKeeper), typeof(Goaler), typeof(move_goaler),
            typeof(narahati_shadi_goaler), typeof(barkhordBallGoaler), typeof(ghoflSHodanGOALER)), 0, 1, 14.6f, 1, 2, 0.5f);
        Box(keeper, true);
        var kes = At(With(Go("Goaler_es", "Untagged", root), typeof(Animator), typeof(GoalKeeper), typeof(move_goalerAlaki)), 0, 1, 14.6f, 1, 2, 0.5f);
        var gk = keeper.GetComponent<ghoflSHodanGOALER>();
        (gk.Goaler, gk.Goaler_es) = (keeper, kes);
        // move_goaler sways and dives along z between its points; this pitch runs along z, so both stand at the keeper's z.
        var mg = keeper.GetComponent<move_goaler>();
        (mg.left_point, mg.right_point) = (At(Go("left_point", "Untagged", root), -1, 0, 14.6f), At(Go("right_point", "Untagged", root), 1, 0, 14.6f));
        // Each keeper follows its own ball: the player's keeper the player's ball, the computer's
        // keeper the computer's.
        keeper.GetComponent<GoalKeeper>().toop = ball.transform;
        kes.GetComponent<GoalKeeper>().toop = es.transform;
        es.GetComponent<ShootAI>().darvaze = goal.transform;
        // A solid wall 200 × 200 across the pitch at z 30.
        Box(At(Go("Finish", "Finish", root), 0, 0, 30, 200, 200, 0.1f), false);
        Go("fazayeAZAD", "fazayeAZAD", root);
        At(Go("anty_enemy", "anty_enemy", root), 0, 0, 4);
        Go("Player_rollBall", "Player_rollBall", root);
        With(Go("emtiazat", "emtiazat", root), typeof(emtiazat), typeof(AudioSource));
        var ah = akh.GetComponent<akhare_harkat>();
        (ah.mainPlayer, ah.rollBall, ah.point_endLeftRight) = (player, roll, At(Go("point_endLeftRight", "Untagged", root), 0, 0, 7));
        var mr = root.GetComponent<manage_rollBall_in_syberia>();
        (mr.rollBall, mr.mainPlayer, mr.Camera_rollBall, mr.place_mainPlayer, mr.AnimMainPlayer_manage, mr.mainCameraOld) = (roll, model, camBall, player, model.GetComponent<Animator>(), cam);
        roll.GetComponent<PlayerControllerBall>().cameraRolBall = camBall;
        // ray starts from the player's shot ball's Rigidbody.
        cam.GetComponent<ray>().Start_point = ball.GetComponent<Rigidbody>();
        // The computer's keeper's body stops the player's shot, the player's keeper's body (in the opponent's pack) the computer's.
        var body = Body(keeper);
        keeper.GetComponent<Goaler>().colider_badan_goaler = cam.GetComponent<ray>().Goaler_colider = body;
        var sk = root.GetComponent<Shoot_katdar>();
        (sk.katdar_ball, sk.old_ball, sk.SHootES_ball, sk.darvaze, sk.khate_darvaze, sk.pack_katdar, sk.pack_SHootES) = (ball, roll, es, goal, goal, ball, Body(kes));
        sk.Goaler_colider_karbar = body;
        var mx = player.GetComponent<moveX_mainPlayer>();
        (mx.generate_enemy, mx.camera, mx.camera_rollBall) = (root, cam, camBall);
        root.GetComponent<difrentPlacePlayer>().mainPlayer = player;
        cam.GetComponent<charkheshe_mainCamera>().main_camera = cam;
        model.GetComponent<shadi_mainPlayer>().Soccer_player = model;
        model.GetComponent<shoot_player>().shoot_sade_bezan = true;
        var ge = root.GetComponent<generate_enemy>();
        // Spawn points stand at z 5, 3 and 3.5 on the centre line; sPoint2 stand at x -1.5, 1.5
        // and 0 at z 6.
        ge.spownPoint = new[] { 5f, 3f, 3.5f }.Select((z, k) => At(Go("spownPoint" + k, "Untagged", root), 0, 0, z).transform).ToArray();
        ge.sPoint2 = new[] { -1.5f, 1.5f, 0f }.Select((x, k) => At(Go("sPoint2_" + k, "Untagged", root), x, 0, 6).transform).ToArray();
        // Fifteen defender prefabs and eight of the second kind, plus one each of enemy_fantezi
        // and maneD2.
        ge.enemy = Enumerable.Range(0, 15).Select(k => Prefab("enemy" + k, "enemy_player", typeof(Animator), typeof(enemy_move), typeof(enemymotion), typeof(dirble_sound), typeof(BoxCollider))).ToArray();
        ge.enemy_khialy = Enumerable.Range(0, 8).Select(k => Prefab("enemy_khialy" + k, "enemy_player", typeof(Animator), typeof(enemy_move), typeof(enemyFantezy_3), typeof(BoxCollider))).ToArray();
        ge.enemy_fantezi = new[] { Prefab("enemy_fantezi", "enemy_player", typeof(Rigidbody), typeof(UnityEngine.AI.NavMeshAgent), typeof(enemyFantezi_1), typeof(particle_enemyRollBall)) };
        ge.maneD2 = new[] { Prefab("maneD2", "enemy_player", typeof(maneD2), typeof(BoxCollider)) };
        ge.roghan = Prefab("roghan", "maane", typeof(gherdab_marg), typeof(BoxCollider));
        ge.narenjakeDoodza = Prefab("narenjakeDoodza", "maane", typeof(narenjakE));
        ge.narenjakeEnfejari = Prefab("narenjakeEnfejari", "maane", typeof(narenjakE));
        ge.chale = Prefab("chale", "maane", typeof(forbidenAREA), typeof(BoxCollider));
        ge.star3D_moterharrek = Prefab("star3D", "Untagged", typeof(star3D_inGame), typeof(BoxCollider));
        // The defenders are the tackle's triggers: the rolling ball passes through them.
        foreach (var p in ge.enemy.Concat(ge.enemy_khialy).Concat(ge.maneD2).Append(ge.roghan).Append(ge.chale).Append(ge.star3D_moterharrek)) p.GetComponent<BoxCollider>().isTrigger = true;
        // Both star fields get the same prefab.
        ge.star3D_sabet = ge.star3D_moterharrek;
        var st = ge.star3D_moterharrek.GetComponent<star3D_inGame>();
        (st.left_point, st.right_point) = (ge.sPoint2[0].gameObject, ge.sPoint2[1].gameObject);
        foreach (var k in new[] { 0, 1 })
            At(With(Go("maane" + k, "maane", root), typeof(select_maane), typeof(showMaane), typeof(Destroy_mavane), typeof(destroy_akharHarkat)), k == 0 ? -1.5f : 1.5f, 0, 6 + 3 * k);
        return root;
    });

    // 2: a career level round; its copy of the play set sits in the scene and each new round copies the prefab again.
    static void Level()
    {
        // gamePlaySc, marahel_mgr and ux_fristGP share the Total object.
        var t = Total(typeof(gamePlaySc), typeof(marahel_mgr), typeof(ux_fristGP));
        (t.halate_marhaleii, t.ejaze_taghire_parametrHA_hengame_bazi) = (true, true);
        Core(t);
        var mm = Marhale();
        Each(typeof(load_primary_data_from_server));
        mm.copyAll_prefabs = Play(false);
        // The free-kick set: a touchable ball at z 0, a goal at z 20 with real colliders, a keeper
        // at z 19.5 watching the ball, and a hidden diamond target at z 20.5 whose three places
        // are all itself. A solid wall 4 × 2 × 0.5 stands at z 9.
        mm.zarbeAzadRoad = Engine.Asset(() =>
        {
            var z = With(Go("ZarbeAzad", "ZarbeAzad"), typeof(zarbeAzad_manager), typeof(DemoShoot), typeof(ghoflGoaler_zarbeAzad));
            var ball = Kick(z, "Ball", typeof(Shoot), 0);
            ball.GetComponent<Shoot>()._enableTouch = true;
            Goal(z, 20, null);
            var keeper = At(With(Go("Goaler", "Untagged", z), typeof(GoalKeeper)), 0, 1, 19.5f);
            keeper.GetComponent<GoalKeeper>().toop = ball.transform;
            z.GetComponent<ghoflGoaler_zarbeAzad>().Goaler = keeper;
            var almas = Box(At(With(Go("almas_hadaf", "Untagged", z, false), typeof(almas_hadaf)), 0, 2, 20.5f), true).GetComponent<almas_hadaf>();
            z.GetComponent<zarbeAzad_manager>().hadaf_diamond = almas.gameObject;
            (almas.place1, almas.place2, almas.place3) = (almas.gameObject, almas.gameObject, almas.gameObject);
            Box(At(Go("divar", "Untagged", z), 0, 1, 9, 4, 2, 0.5f), false);
            // Transform.Find looks at direct children by name, which finds the wall made as a
            // child of z on the line above.
            z.GetComponent<DemoShoot>().divar_colider = z.transform.Find("divar").gameObject;
            return z;
        });
        // A goal with no parent and, since alaki is set, no colliders.
        Goal(null, 16, null, true);
        On<tamashagarHA>("fans", "fans");
        With(Go("uzi_action_marhaleii", "uzi_action_marhaleii"), typeof(uzi_motion_marhaleii), typeof(uzi_Action));
        var e = On<EmtiazINgamePlay>("EmtiazINgamePlay", "EmtiazINgamePlay");
        e.emtiazDrible_normal = Prefab("emtiazDrible_normal", "Untagged", typeof(emtiazDribleTEXT));
        e.emtiazDrible_Mamuriat = Prefab("emtiazDrible_Mamuriat", "Untagged", typeof(emtiazDribleTEXT));
        e.coinDaryafShodeDrible = Prefab("coinDaryafShodeDrible", "Untagged", typeof(emtiazDribleTEXT));
        Each(typeof(ruzname_marhaleii), typeof(testeDaste), typeof(rotateplayer), typeof(MovingBox), typeof(KunaiRotation), typeof(Projectile), typeof(MouseLook));
        With(Go("dev", active: false), typeof(Background), typeof(Background2), typeof(generate_enemy99_12_11), typeof(scaleTime), typeof(shooter));
        UnityEngine.Object.Instantiate(mm.copyAll_prefabs);
    }

    // 3: a league match against the computer, from the player choice to the newspaper page.
    static void League()
    {
        var t = Total(typeof(gamePlaySc), typeof(total_enemy));
        var b = Core(t);
        (t.halate_Online, t.ejaze_taghire_parametrHA_hengame_bazi) = (true, true);
        t.total_shodi_victory1 = true;
        Each(typeof(load_primary_data_from_server));
        // The league stores the play-set prefab but, unlike Level, places no copy in the scene
        // while building it.
        t.copy_All = Play(true);
        Goal(null, 16, null, true);
        On<tamashagarHA>("fans", "fans");
        var x = On<mainExtra>("mainExtra", "extra");
        t.mainExtra = x.gameObject;
        x.extra_A_player = With(Go("extra_A_player", "Untagged", x.gameObject, false), typeof(Animator), typeof(extraAvalBazi_A));
        x.extra_B_player = With(Go("extra_B_player", "Untagged", x.gameObject, false), typeof(Animator), typeof(extraAvalBazi_B));
        x.panel_ruzname = On<runame_avalBazi>("panel_ruzname", active: false).gameObject;
        x.mehvarCharkheshC = Go("mehvarCharkheshC", parent: x.gameObject);
        (x.camera, x.degree_180, x.degree_360) = (At(Go("camera", parent: x.mehvarCharkheshC), 0, 1, -5), At(Go("degree_180"), 0, 0, 4.9f), At(Go("degree_360"), 0, 0, -4.9f));
        b.Panel_ruznameAkharBazi = On<ruzname>("Panel_ruznameAkharBazi", active: false).gameObject;
        b.ruzname_3dAkharBazi = With(Go("ruzname_3dAkharBazi", active: false), typeof(Animator), typeof(player_ruznameAkhar));
        // Six Images, lig0 to lig5, in order.
        On<slider_menu_lig>("slider_menu_lig").lig_thumnail = Enumerable.Range(0, 6).Select(k => On<Image>("lig" + k)).ToList();
        var pd = On<panel_defaei_manager>("Panel_defaei_option");
        // option_defaii is a child of a "content" object under the defence panel.
        On<send_option_defaii>("option_defaii", parent: Go("content", parent: pd.gameObject));
    }
}
