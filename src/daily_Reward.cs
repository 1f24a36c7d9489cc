/*
 * Shows the daily reward icon at scene start when the stored reward day differs from today and
 * saved "akharinMarhale" progress is at least 4, and hides it and stores the day once the reward
 * is taken; at progress exactly 15 it also starts the avatar button's pulse.
 */
using UnityEngine;
using UnityEngine.UI;

public class daily_Reward : MonoBehaviour
{
    public GameObject Panel_iconDailyReward_card;
    public GameObject Panel_icon_uzi_tamrin;
    public Button btn_avatar_profile;
    System.DateTime date;
    void Start()
    {
        date = System.DateTime.Now;
        print("DayOfYear:  " + date.DayOfYear);
        // Uses DayOfYear, so the icon shows whenever the stored day differs from today, including
        // after the year changes.
        if (PlayerPrefs.GetInt("last_Daily_Reward") != date.DayOfYear && PlayerPrefs.GetInt("akharinMarhale") >= 4)
        {
            Panel_iconDailyReward_card.SetActive(true);
        }
        else
        {
            Panel_iconDailyReward_card.SetActive(false);
        }
        if (PlayerPrefs.GetInt("akharinMarhale") == 15)
        {
            btn_avatar_profile.GetComponent<motion_zaraban_ba_stop>().ejzeScale = true;
        }
    }
    public void DailyReward_card_done()
    {
        // Stores the day captured in Start rather than a new clock reading, so a session that
        // crosses midnight records the earlier day.
        PlayerPrefs.SetInt("last_Daily_Reward", date.DayOfYear);
        Panel_iconDailyReward_card.SetActive(false);
    }
    public void uzi_tamrin_done()
    {
        
    }
}
