using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the group chat rows, keeps the last replies for offline display and tracks the newest
/// message time that the next chat read asks the server from.
/// </summary>
public class chatList : MonoBehaviour
{
    public group_mgr group_mgr_in_chatList;
    public MsgClass payam_Me_Prefab;
    public MsgClass payam_Other_Prefab;
    public GameObject content_of_ScrollChat;
    public Scrollbar scrollbar_Chat;

    public string time_payam_akhar = "0";

    /// <summary>
    /// Record fields by ';': 0 user code, 1 user name, 2 message, 3 message time in seconds. The
    /// join and leave flags group_mgr sends as messages are shown as notices.
    /// </summary>
    public void set_radifha_msg_in_chat(string record, int shomare_record)
    {
        string[] word = record.Split(';');
        for (int i = 0; i < word.Length - 1; i++)
        {
            print(word[i]);
        }

        MsgClass new_payam;
        if (word[0] == PlayerPrefs.GetString("code_user"))
        {
            new_payam = Instantiate(payam_Me_Prefab) as MsgClass;
        }
        else
        {
            new_payam = Instantiate(payam_Other_Prefab) as MsgClass;
        }
        new_payam.transform.SetParent(content_of_ScrollChat.transform);
        RectTransform rt = new_payam.GetComponent<RectTransform>();
        Vector2 scaleVector = new Vector2(1, 1);
        rt.localScale = scaleVector;

        new_payam.txt_UserName.text = word[1];
        if (word[2] == "joinEsM_fLage")
        {
            new_payam.txt_Msg.text = "به گروه پیوست";
        }
        else if (word[2] == "leftEsM_fLage")
        {
            new_payam.txt_Msg.text = "گروه را ترک کرد";
        }
        else
        {
            new_payam.txt_Msg.text = word[2];
        }
        new_payam.txt_MsgTime.text = zaman_payam(word[3]);

        if (content_of_ScrollChat.activeInHierarchy == true)
        {
            SnapTo2_temp();
        }
    }

    /// <summary>
    /// Adds the message the player just sent, from group_mgr's payam1 and time_payam, without
    /// waiting for the next read.
    /// </summary>
    public void show_myPayamSend_in_radifChat()
    {
        MsgClass new_payam = Instantiate(payam_Me_Prefab) as MsgClass;
        new_payam.transform.SetParent(content_of_ScrollChat.transform);
        RectTransform rt = new_payam.GetComponent<RectTransform>();
        Vector2 scaleVector = new Vector2(1, 1);
        rt.localScale = scaleVector;

        new_payam.txt_UserName.text = PlayerPrefs.GetString("username");
        new_payam.txt_Msg.text = group_mgr_in_chatList.payam1;
        new_payam.txt_MsgTime.text = zaman_payam(group_mgr_in_chatList.time_payam);
        group_mgr_in_chatList.chat_Input.text = "";

        if (content_of_ScrollChat.activeInHierarchy == true)
        {
            SnapTo2_temp();
        }
    }

    /// <summary>
    /// Keeps a server reply in the first free slot of chat1..chat10 ("---" or never written).
    /// With all ten full, the slots move down one and the reply goes to chat10, so the slots stay
    /// oldest first.
    /// </summary>
    public void save_chat(string help)
    {
        int jaye_khali = 0;
        for (int i = 1; i <= 10; i++)
        {
            string chat_i = PlayerPrefs.GetString("chat" + i.ToString());
            if (chat_i == "---" || chat_i == "")
            {
                jaye_khali = i;
                break;
            }
        }
        if (jaye_khali == 0)
        {
            for (int i = 1; i < 10; i++)
            {
                PlayerPrefs.SetString("chat" + i.ToString(), PlayerPrefs.GetString("chat" + (i + 1).ToString()));
            }
            jaye_khali = 10;
        }
        PlayerPrefs.SetString("chat" + jaye_khali.ToString(), help);

        what_time_payam_akhar(help.Split('~')[0]);
    }

    /// <summary>
    /// Takes the time of a reply's newest record (its first) and keeps it when it is later than
    /// time_payam_akhar. An empty record changes nothing.
    /// </summary>
    public void what_time_payam_akhar(string record)
    {
        string[] word = record.Split(';');
        if (word.Length >= 4)
        {
            if (Convert.ToInt64(word[3]) > Convert.ToInt64(time_payam_akhar))
            {
                time_payam_akhar = word[3];
            }
        }
    }

    public void SnapTo2_temp()
    {
        StartCoroutine(SnapTo2());
    }

    // Waits a frame so the new row is laid out, then scrolls to the bottom, the newest message.
    IEnumerator SnapTo2()
    {
        yield return null;
        scrollbar_Chat.value = 0f;
    }

    string zaman_payam(string time_payam)
    {
        long now;
        long t;
        if (!long.TryParse(OptionGen.timeServer_sec, out now) || !long.TryParse(time_payam, out t))
        {
            return "";
        }
        long tafazol = now - t;
        if (tafazol < 60)
        {
            return "لحظاتی پیش";
        }
        else if (tafazol < 3600)
        {
            return (tafazol / 60) + " دقیقه پیش";
        }
        else if (tafazol < 86400)
        {
            return (tafazol / 3600) + " ساعت پیش";
        }
        return (tafazol / 86400) + " روز پیش";
    }
}
