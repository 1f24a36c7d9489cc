using UnityEngine;

public class copy_All : MonoBehaviour
{
    public bool s_move_goaler;

    void Start()
    {
        // a new round's copy tells the keeper to get ready for the next shot
        s_move_goaler = true;
    }
}
