/*
 * Prints "Trigger_Down_Left" each time a collider tagged "Ball" enters this object's trigger;
 * Start and Update are empty.
 */
using UnityEngine;

public class Goaler_Trigger_Down_Left : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ball")
        {
            print("Trigger_Down_Left");
        }
    }
}
