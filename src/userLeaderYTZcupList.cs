using UnityEngine;

/// <summary>
/// The YTZ cup member list; group_mgr only keeps a reference to it.
/// </summary>
public class userLeaderYTZcupList : MonoBehaviour
{
}
