/*
 * Sends five fixed GameAnalytics design events for tutorial steps all at once when the object
 * starts, so every enabled instance sends the whole set again.
 */
using GameAnalyticsSDK;
using UnityEngine;

public class cheknevis_GA : MonoBehaviour
{
    private void Start()
    {


        GameAnalytics.NewDesignEvent("tutorial:step1_start");
        GameAnalytics.NewDesignEvent("tutorial:step2_selectTeam");
        GameAnalytics.NewDesignEvent("tutorial:step9_EndMorabi");
        GameAnalytics.NewDesignEvent("tutorial:step11_edameBtn");
        GameAnalytics.NewDesignEvent("tutorial:step12_End_safheAvalBazi");
    }
    private void Update()
    {
    }
}
