using UnityEngine;

public class DemoShoot : MonoBehaviour
{
    public static DemoShoot share;

    public bool IsWallKick;
    public GameObject divar_colider;

    void Awake()
    {
        share = this;
    }

    void Update()
    {
        // the defensive wall blocks the ball only in a wall kick
        divar_colider.SetActive(IsWallKick);
    }
}
