using UnityEngine;

/// <summary>
/// Holds the clan battle icon whose Animator group_mgr turns on once the player's battle scores are sent.
/// </summary>
public class timerToStartBattle : MonoBehaviour
{
    public GameObject icon_GrpBattle_anim;
}
