using UnityEngine;

/// <summary>
/// Holds the YTZ cup icon whose Animator group_mgr turns on once the player's cup scores are sent.
/// </summary>
public class timerToStartYTZcup : MonoBehaviour
{
    public GameObject icon_YTZcup_anim;
}
