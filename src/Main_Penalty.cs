/*
 * Adds zaman_ezafe seconds to total_script's level timer and clears its stop flag.
 */
using UnityEngine;

public class Main_Penalty : MonoBehaviour
{
    public total_script Total_script;

    const int zaman_ezafe = 15;

    public void extraTime_level()
    {
        Total_script.timeMarhale += zaman_ezafe;
        Total_script.stop_timeMarhale = false;
    }
}
