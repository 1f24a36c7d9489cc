/*
 * Turns chat records into rows under this object and handles their buttons. Each record is split
 * on ';' into user code, user name, a help count (or -10 for a join request) and a time string.
 * The record's author decides whether an other-user row, an own-request row or a join-request row
 * is built. Help and join clicks keep the clicked row in a public field and hand the network work
 * to group_mgr. Helped requests are remembered by time string in ten rotating PlayerPrefs slots,
 * which are checked whenever another user's row is built so that already-helped rows come up gray
 * and disabled.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class heartList : MonoBehaviour 
{
    public heartClass heart_req_OtherPrefab;
    public heartClass heart_req_MePrefab;
    public req_ozviatClass req_ozviat_Prefab;
    public group_mgr group_mgr_in_heartList;
    public btn_Handeler btn_Handeler_in_heartList;
    public chatList chatList_in_heartList;


    /// <summary>
    /// Needs at least four fields and a numeric tokens[2], or int.Parse throws. Progress is the
    /// count over five, so a count of 3 gives 0.6.
    /// </summary>
    public void set_radifha_heart_in_chat(string record, int shomare_record)
    {
        string[] tokens = record.Split(';');
        for (int i = 0; i < tokens.Length - 1; i++)
        {
            print(tokens[i]);
        }

        // For rows from other users, a count other than -10 is a help request the player can
        // answer, and -10 is a request to join the group.
        if(tokens[0] + "" != PlayerPrefs.GetString("code_user"))
        {
            if(int.Parse(tokens[2]) != -10)
            {
                heartClass new_heart = Instantiate(heart_req_OtherPrefab) as heartClass;
                // SetParent keeps the world scale, so local scale is put back to 1 for the row to
                // match the list.
                new_heart.transform.SetParent(transform);
                RectTransform rt = new_heart.GetComponent<RectTransform>();
                Vector2 scaleVector = new Vector2(1, 1);
                rt.localScale = scaleVector;

                new_heart.txt_UserName.text = tokens[1] + "";
                new_heart.txt_help_Req_counter.text = tokens[2] + "";
                new_heart.Progress_Bar.value = (int.Parse(tokens[2])) / 5.0f;
                // The lambda captures this row, so each Help button reports its own row to
                // btn_Help_click.
                new_heart.btn_Help.onClick.AddListener(() => btn_Help_click(new_heart));

                new_heart.code_USER_cls = tokens[0] + "";
                new_heart.help_Req_counter_cls = int.Parse(tokens[2]);
                new_heart.time_heart2 = tokens[3] + "";
                // Runs after time_heart2 is set, because the check compares that string with the
                // saved helped slots.
                aya_ghablan_help_behesh_shode(new_heart);
            }
            else if(int.Parse(tokens[2]) == -10)
            {
                req_ozviatClass new_req = Instantiate(req_ozviat_Prefab) as req_ozviatClass;
                new_req.transform.SetParent(transform);
                RectTransform rt = new_req.GetComponent<RectTransform>();
                Vector2 scaleVector = new Vector2(1, 1);
                rt.localScale = scaleVector;

                new_req.txt_UserName.text = tokens[1] + "";
                new_req.name = tokens[1] + "";
                new_req.code_USER_cls = tokens[0] + "";
                new_req.help_Req_counter_cls = int.Parse(tokens[2]);
                new_req.time_heart2 = tokens[3] + "";
                // Both buttons pass this row, which the click handlers keep in
                // Req_ozviat_cls_temp.
                new_req.btn_allow_join.onClick.AddListener(() => btn_yes_allow_join_click(new_req));
                new_req.btn_reject_join.onClick.AddListener(() => btn_no_reject_join_click(new_req));
            }

            
        }
        else
        {
            // The player's own join records (-10) build no row. Own help requests show only count,
            // progress and time, with no Help button wiring.
            if (int.Parse(tokens[2]) != -10)
            {
                heartClass new_heart = Instantiate(heart_req_MePrefab) as heartClass;
                new_heart.transform.SetParent(transform);
                RectTransform rt = new_heart.GetComponent<RectTransform>();
                Vector2 scaleVector = new Vector2(1, 1);
                rt.localScale = scaleVector;

                new_heart.txt_help_Req_counter.text = tokens[2] + "";
                new_heart.Progress_Bar.value = (int.Parse(tokens[2])) / 5.0f;
                new_heart.time_heart2 = tokens[3] + "";
            }
        }

        if(chatList_in_heartList.content_of_ScrollChat.activeInHierarchy == true)
        {
            chatList_in_heartList.SnapTo2_temp();
        }
    }

    /// <summary>
    /// Last join-request row whose allow or reject button was clicked; it is overwritten on each
    /// click.
    /// </summary>
    public req_ozviatClass Req_ozviat_cls_temp;

    /// <summary>
    /// Copies the saved group code and name into group_mgr before starting the join, so the join
    /// uses the player's current group from PlayerPrefs. name_GRP is saved by myGroup.set_myGroup.
    /// </summary>
    public void btn_yes_allow_join_click(req_ozviatClass Req_ozviat_click)
    {
        Req_ozviat_cls_temp = Req_ozviat_click;
        group_mgr_in_heartList.code_GRP = PlayerPrefs.GetString("code_GRP");
        group_mgr_in_heartList.name_GRP = PlayerPrefs.GetString("name_GRP");
        group_mgr_in_heartList.startUserJoinGroup_new_private();

    }

    public void btn_no_reject_join_click(req_ozviatClass Req_ozviat_click)
    {
        Req_ozviat_cls_temp = Req_ozviat_click;
        // Unlike allow, this does not refresh group_mgr's code or name first.
        group_mgr_in_heartList.startReject_req_ozviat_byAdmin_GRP_private();

    }

    /// <summary>
    /// Last heart row whose Help button was clicked; it is overwritten on each click.
    /// </summary>
    public heartClass heart_cls_temp;

    public void btn_Help_click(heartClass heart_click)
    {
        heart_cls_temp = heart_click;
        // The button is disabled and grayed before the request starts, so repeat taps cannot send
        // a second help for this row.
        heart_cls_temp.btn_Help.interactable = false;

        // The row's current sprite is stored in btn_Handeler.img_btn_temp, the same field
        // myGroup.instantiate_panel_info_GRP later applies to its edit button, so each help click
        // changes the sprite that method will use.
        btn_Handeler_in_heartList.img_btn_temp = heart_cls_temp.btn_Help.GetComponent<Image>().sprite;
        heart_cls_temp.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
        print("heart_cls_temp.Progress_Bar.value  " + heart_cls_temp.Progress_Bar.value);
        group_mgr_in_heartList.startHelp_Req_new();
    }

    /// <summary>
    /// Adds the player's own new request row with a count of 0 and an empty progress bar; no code,
    /// time or button listener is set on it.
    /// </summary>
    public void show_myReqHeart_in_radifChat()
    {
        heartClass new_heart = Instantiate(heart_req_MePrefab) as heartClass;
        new_heart.transform.SetParent(transform);
        RectTransform rt = new_heart.GetComponent<RectTransform>();
        Vector2 scaleVector = new Vector2(1, 1);
        rt.localScale = scaleVector;

        new_heart.txt_help_Req_counter.text = 0 + "";
        new_heart.Progress_Bar.value = 0;

        if (chatList_in_heartList.content_of_ScrollChat.activeInHierarchy == true)
        {
            chatList_in_heartList.SnapTo2_temp();
        }
    }

    /// <summary>
    /// Records a helped request's time string in a ring of ten PlayerPrefs slots, helped1 to
    /// helped10, where help_pointer holds the next slot to write. With pointer 10 the time goes to
    /// helped10 and the pointer wraps to 1, so the eleventh help overwrites helped1.
    /// </summary>
    public void save_helphaye_anjam_dadm(string time_heart)
    {
        if (PlayerPrefs.HasKey("help_pointer"))
        {
            switch (PlayerPrefs.GetInt("help_pointer"))
            {
                case 1:
                    PlayerPrefs.SetString("helped1", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 2);
                    break;
                case 2:
                    PlayerPrefs.SetString("helped2", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 3);
                    break;
                case 3:
                    PlayerPrefs.SetString("helped3", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 4);
                    break;
                case 4:
                    PlayerPrefs.SetString("helped4", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 5);
                    break;
                case 5:
                    PlayerPrefs.SetString("helped5", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 6);
                    break;
                case 6:
                    PlayerPrefs.SetString("helped6", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 7);
                    break;
                case 7:
                    PlayerPrefs.SetString("helped7", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 8);
                    break;
                case 8:
                    PlayerPrefs.SetString("helped8", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 9);
                    break;
                case 9:
                    PlayerPrefs.SetString("helped9", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 10);
                    break;
                case 10:
                    PlayerPrefs.SetString("helped10", time_heart);
                    PlayerPrefs.SetInt("help_pointer", 1);
                    break;
                // A pointer outside 1 to 10 restarts the ring at helped1, as does a missing key
                // below.
                default:
                    PlayerPrefs.SetInt("help_pointer", 2);
                    PlayerPrefs.SetString("helped1", time_heart);
                    break;
            }
        }
        else
        {
            PlayerPrefs.SetString("helped1", time_heart);
            PlayerPrefs.SetInt("help_pointer", 2);
        }
    }

    /// <summary>
    /// Grays and disables the Help button when the row's time string matches any of the ten helped
    /// slots. Before help_pointer first exists it does nothing at all, leaving the button as the
    /// prefab has it.
    /// </summary>
    public void aya_ghablan_help_behesh_shode(heartClass heart)
    {
        if (PlayerPrefs.HasKey("help_pointer"))
        {
            if (heart.time_heart2 == PlayerPrefs.GetString("helped1"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped2"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped3"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped4"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped5"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped6"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;

            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped7"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped8"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped9"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
            }
            else if (heart.time_heart2 == PlayerPrefs.GetString("helped10"))
            {
                heart.btn_Help.interactable = false;
                heart.btn_Help.GetComponent<Image>().sprite = btn_Handeler_in_heartList.img_btn_gray;
                
            }
            else
            {
                // No slot matched, so the button is enabled and tedad_heart_help_nashode grows by
                // one. The count is added again each time an unmatched row is built, including a
                // rebuild of the same request.
                heart.btn_Help.interactable = true;
                PlayerPrefs.SetInt("tedad_heart_help_nashode", PlayerPrefs.GetInt("tedad_heart_help_nashode") + 1);
            }
        }

    }
}
