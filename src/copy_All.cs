using UnityEngine;

public class copy_All : MonoBehaviour
{
    public bool s_move_goaler;

    void Start()
    {
        // a new round's copy tells the keeper to get ready for the next shot, and lets its goal count again
        s_move_goaler = true;
        GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>().ejzeGoalSHodan = true;
    }
}
