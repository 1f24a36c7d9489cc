/*
 * Records that the ball touched this trigger. When a collider tagged "Ball" enters, it sets its
 * own barkhord_be_goaler and total_script.barkhordToopBAgoaler to true. Nothing here sets either
 * flag back to false.
 */
using UnityEngine;

public class barkhordBallGoaler : MonoBehaviour
{

    total_script Total_script;
    public bool barkhord_be_goaler;
    // Use this for initialization
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ball")
        {
            barkhord_be_goaler = true;
            Total_script.barkhordToopBAgoaler = true;
            print("barkhord_be_goaler = true");
        }
    }
}
