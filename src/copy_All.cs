using UnityEngine;

public class copy_All : MonoBehaviour
{
    public bool s_move_goaler;

    void Start()
    {
        // a new round's copy tells the keeper to get ready for the next shot, lets its goal count again, and
        // opens its countdown for changing match options (power-ups and defence items)
        s_move_goaler = true;
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        Total_script.ejzeGoalSHodan = true;
        Total_script.ejaze_taghire_parametrHA_hengame_bazi = true;
    }
}
