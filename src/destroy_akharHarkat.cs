using UnityEngine;

/// <summary>
/// Removes this object once the player has made its last move.
/// </summary>
public class destroy_akharHarkat : MonoBehaviour
{

    akhare_harkat akhare_harkat_Script;

    // Use this for initialization
    void Start()
    {
        akhare_harkat_Script = GameObject.FindGameObjectWithTag("akhare_h_player").GetComponent<akhare_harkat>();
    }

    // Update is called once per frame
    void Update()
    {
        if (akhare_harkat_Script.r_player_akhareHarkat)
        {
            Destroy(this.gameObject);
        }
    }
}
