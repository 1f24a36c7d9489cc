/*
 * Keeps up to ten received gifts in PlayerPrefs slots heart1 to heart10, where "---" marks a free
 * slot and a taken slot holds a sender's name or one of two reward box markers. Incoming records
 * and reward boxes are written into the first free slot. Read_Inbox rebuilds one row per taken
 * slot and keeps the gift count in a text, a flag image and PlayerPrefs. Claiming a row empties
 * its slot and adds one life, but only while the player's life count is below timer_heart's total.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using System.Collections.Generic;
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class inboxList : MonoBehaviour 
{
    public group_mgr group_mgr_in_inboxList;
    public OptionGen OptionGen_in_inboxList;
    public btn_Handeler btn_Hand_in_inboxList;
    public heartInboxClass heartInboxPrefab;
    public heartInboxClass heartInboxPrefab_SandooghSetare;
    public heartInboxClass heartInboxPrefab_sandugh_marhaleii;
    public timer_heart timer_heart_in_inboxList;
    public Text txt_tedad_heart_in_inbox;
    public Image img_notify_inbox;

    /// <summary>
    /// Counts Read_Inbox2 calls; only the first call can ask group_mgr for the server inbox.
    /// </summary>
    public int Read_Inbox_counter;
    public int tedad_heart_in_inbox;

    void start()
    {
        
    }

    /// <summary>
    /// Only tokens[1], the sender name, is kept, so the record needs at least two fields.
    /// </summary>
    public void set_radifha_inbox(string record)
    {
        string[] tokens = record.Split(';');

        save_heart_in_myGame(tokens[1]);

    }

    /// <summary>
    /// Every row built by Read_Inbox2 is appended here.
    /// </summary>
    private List<heartInboxClass> heartInboxs = new List<heartInboxClass>();

    public void Read_Inbox()
    {
        btn_Hand_in_inboxList.Scrol_inbox.SetActive(true);
        Read_Inbox2();
    }

    /// <summary>
    /// Calls group_mgr.clear_heart_inbox, then rebuilds rows from the ten slots and recounts
    /// tedad_heart_in_inbox from zero.
    /// </summary>
    private void Read_Inbox2()
    {
        group_mgr_in_inboxList.clear_heart_inbox();
        Read_Inbox_counter++;
        tedad_heart_in_inbox = 0;
        for (int i = 1; i <= 10; i++)
        {
            // Slots never created hold nothing, like "---".
            if(PlayerPrefs.GetString("heart" + i + "") != "---" && PlayerPrefs.HasKey("heart" + i + ""))
            {
                if (PlayerPrefs.GetString("heart" + i + "") == "SandooghSetare")
                {

                    tedad_heart_in_inbox++;

                    // Reward box rows come from their own prefabs and keep the prefab's name text.
                    // When that text equals no slot, claiming such a row clears the first reward
                    // box slot.
                    heartInboxClass new_heartInbox = Instantiate(heartInboxPrefab_SandooghSetare) as heartInboxClass;
                    heartInboxs.Add(new_heartInbox);
                    new_heartInbox.transform.SetParent(transform);

                    RectTransform rt = new_heartInbox.GetComponent<RectTransform>();
                    Vector2 scaleVector = new Vector2(1, 1);
                    rt.localScale = scaleVector;

                    new_heartInbox.btn_get.onClick.AddListener(() => get_heart_in_inbox(new_heartInbox));

                }
                else if (PlayerPrefs.GetString("heart" + i + "") == "sandugh_marhaleii")
                {

                    tedad_heart_in_inbox++;

                    heartInboxClass new_heartInbox = Instantiate(heartInboxPrefab_sandugh_marhaleii) as heartInboxClass;
                    heartInboxs.Add(new_heartInbox);
                    new_heartInbox.transform.SetParent(transform);

                    RectTransform rt = new_heartInbox.GetComponent<RectTransform>();
                    Vector2 scaleVector = new Vector2(1, 1);
                    rt.localScale = scaleVector;

                    new_heartInbox.btn_get.onClick.AddListener(() => get_heart_in_inbox(new_heartInbox));

                }
                else
                {
                    tedad_heart_in_inbox++;

                    heartInboxClass new_heartInbox = Instantiate(heartInboxPrefab) as heartInboxClass;
                    heartInboxs.Add(new_heartInbox);
                    new_heartInbox.transform.SetParent(transform);

                    RectTransform rt = new_heartInbox.GetComponent<RectTransform>();
                    Vector2 scaleVector = new Vector2(1, 1);
                    rt.localScale = scaleVector;

                    // Only sender gifts show the name, and this text is what get_heart_in_inbox
                    // later matches against the slots.
                    new_heartInbox.name_user_helped.text = PlayerPrefs.GetString("heart" + i + "");
                    new_heartInbox.btn_get.onClick.AddListener(() => get_heart_in_inbox(new_heartInbox));
                }
            }
            

        }
        // Read_Inbox_counter was already raised above, so the server inbox is requested only on
        // the first call. If the device is offline then, the second call (counter 2) no longer
        // requests it.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {

        }
        else if (Read_Inbox_counter < 2)
        {

            group_mgr_in_inboxList.startdisplay_MY_Inbox();

        }
        txt_tedad_heart_in_inbox.text = tedad_heart_in_inbox + "";
        // The count is saved as tedad_heart_in_inbox1. The notify image is turned on when at least
        // one gift waits; this method does not hide it.
        PlayerPrefs.SetInt("tedad_heart_in_inbox1", tedad_heart_in_inbox);

        if (tedad_heart_in_inbox >= 1)
        {
            img_notify_inbox.gameObject.SetActive(true);
        }

        // When Panel_halate_marhaleii is showing, the scroll opened by Read_Inbox is hidden again,
        // though its rows are already built.
        if (btn_Hand_in_inboxList.Panel_halate_marhaleii.activeSelf == true)
        {
            btn_Hand_in_inboxList.Scrol_inbox.SetActive(false);
        }
    }

    /// <summary>
    /// az_karbar is true when the row's name text equals some slot, meaning the row is a sender
    /// gift. This keeps a sender row from taking a reward box slot.
    /// </summary>
    public void get_heart_in_inbox(heartInboxClass heart_get)
    {
        string name_user_helped = heart_get.name_user_helped.text;
        bool az_karbar = false;
        for (int k = 1; k <= 10; k++) if (PlayerPrefs.GetString("heart" + k + "") == name_user_helped) az_karbar = true;
        group_mgr_in_inboxList.anim_text_error_msg_in_inbox.SetActive(false);
        // Lives are capped. With 4 lives of a total of 5, the gift is taken and lives become 5;
        // the next claim shows the error message instead and leaves its slot untouched.
        if(PlayerPrefs.GetInt("heartPlayerMarhaleii") < timer_heart_in_inboxList.num_heart_total)
        {
            for (int i = 1; i <= 10; i++)
            {
                // Clears the first slot holding this sender's name, or for a reward box row the
                // first reward box. Two gifts from the same name are taken in slot order.
                if (PlayerPrefs.GetString("heart" + i + "") == name_user_helped || !az_karbar && (PlayerPrefs.GetString("heart" + i + "") == "SandooghSetare" || PlayerPrefs.GetString("heart" + i + "") == "sandugh_marhaleii"))
                {
                    PlayerPrefs.SetString("heart" + i + "", "---");

                    // The row's button must carry tolid_delkhah_heart, and it is called before the
                    // row is hidden.
                    heart_get.btn_get.GetComponent<tolid_delkhah_heart>().tolidHeart();

                    heart_get.gameObject.SetActive(false);
                    print("heart+1");
                    tedad_heart_in_inbox--;
                    txt_tedad_heart_in_inbox.text = tedad_heart_in_inbox + "";
                    PlayerPrefs.SetInt("tedad_heart_in_inbox1", tedad_heart_in_inbox);

                    PlayerPrefs.SetInt("heartPlayerMarhaleii", PlayerPrefs.GetInt("heartPlayerMarhaleii") + 1);
                    OptionGen_in_inboxList.txt_heart.text = PlayerPrefs.GetInt("heartPlayerMarhaleii") + "";
                    timer_heart_in_inboxList.timer_Change_get_heart_inbox();
                    // break stops after one slot, so one click takes exactly one gift. If no slot
                    // matches, nothing is claimed and the error stays hidden.
                    break;
                }
            }
        }
        else
        {
            group_mgr_in_inboxList.anim_text_error_msg_in_inbox.SetActive(true);
        }
       
    }

    public void get_yek_heart_az_inbox()
    {

    }

    /// <summary>
    /// Writes the name into the first "---" slot; with all ten slots taken the gift is not stored.
    /// start_empty_Inbox runs after a store only while ejaze_empty_Inbox is true.
    /// </summary>
    public void save_heart_in_myGame(string name_user_helped)
    {
        print("save_heart_in_myGame");
        if (PlayerPrefs.HasKey("heart1"))
        {
            print("11");
            for (int i = 1; i <= 10; i++)
            {
                print("22");
                print("heart" + PlayerPrefs.GetString("heart" + i + ""));
                if (PlayerPrefs.GetString("heart" + i + "") == "---")
                {
                    print("33");
                    PlayerPrefs.SetString("heart" + i + "", name_user_helped);
                    print("heart" + PlayerPrefs.GetString("heart" + i + ""));
                    if (group_mgr_in_inboxList.ejaze_empty_Inbox == true)
                    {
                        group_mgr_in_inboxList.start_empty_Inbox();

                    }
                    break;
                    
                }
                
            }
        }
        else
        {
            // A missing heart1 means the slots were never set up. All ten become "---" first, the
            // name goes into heart1, and start_empty_Inbox runs regardless of ejaze_empty_Inbox.
            print("44");
            for (int i = 1; i <= 10; i++)
            {
                print("55");
                PlayerPrefs.SetString("heart" + i + "", "---");
                print("heart" + PlayerPrefs.GetString("heart" + i + ""));
            }
            print("66");
            PlayerPrefs.SetString("heart1", name_user_helped);
            print("heart1: " + PlayerPrefs.GetString("heart1"));
            group_mgr_in_inboxList.start_empty_Inbox();

            print("77");
        }
           
    }

    
    /// <summary>
    /// Same slot handling as save_heart_in_myGame, used for a reward box marker such as
    /// "SandooghSetare" or "sandugh_marhaleii", but it never calls start_empty_Inbox.
    /// </summary>
    public void save_heart_in_myGame_sandoogh(string name_sandoogh)
    {
        print("save_heart_in_myGame");
        if (PlayerPrefs.HasKey("heart1"))
        {
            print("11");
            for (int i = 1; i <= 10; i++)
            {
                print("22");
                print("heart" + PlayerPrefs.GetString("heart" + i + ""));
                if (PlayerPrefs.GetString("heart" + i + "") == "---")
                {
                    print("33");
                    PlayerPrefs.SetString("heart" + i + "", name_sandoogh);
                    print("heart" + PlayerPrefs.GetString("heart" + i + ""));
                    break;
                }
            }
        }
        else
        {
            print("44");
            for (int i = 1; i <= 10; i++)
            {
                print("55");
                PlayerPrefs.SetString("heart" + i + "", "---");
                print("heart" + PlayerPrefs.GetString("heart" + i + ""));
            }
            print("66");
            PlayerPrefs.SetString("heart1", name_sandoogh);
            print("heart1: " + PlayerPrefs.GetString("heart1"));

            print("77");
        }

    }
}
