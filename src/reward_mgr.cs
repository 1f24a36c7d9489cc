/*
 * At start, runs btn_Handeler.run_animation_coin_almas_heart only if the stored akharinMarhale is
 * above 1.
 */
using UnityEngine;

public class reward_mgr : MonoBehaviour
{
    public btn_Handeler btn_Handeler_in_reward_mgr;
    void Start()
    {
        // A missing key reads as 0, so a player with no saved stage gets no animation.
        if (PlayerPrefs.GetInt("akharinMarhale") > 1)
        {
            btn_Handeler_in_reward_mgr.run_animation_coin_almas_heart();
        }
    }
}
