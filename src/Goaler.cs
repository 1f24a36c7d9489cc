/*
 * Turns the keeper's body and hand objects, and the BoxCollider on barkhord_colider, on and off
 * each frame; all of them start off. Without an enemy, they switch on once ray.shoot_mojaz is set
 * and the left mouse button is not held, and they switch off while ray.hazfColiderGoaler is true.
 * That second check runs later, so off wins in a frame where both hold. Against an enemy,
 * total_script.shootHaa[13] decides: 0 turns them on, 1 turns them off, and any other value leaves
 * them as they are.
 */
using UnityEngine;

public class Goaler : MonoBehaviour
{
    public GameObject colider_badan_goaler;
    public GameObject rightHand_badan_goaler;
    public GameObject leftHand_badan_goaler;
    public GameObject barkhord_colider;
    public GameObject goaler;

    total_script Total_script;
    ray Ray_goaler;

    void Start()
    {
        // Both lookups need objects tagged "Total" and "MainCamera" to exist when Start runs.
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        Ray_goaler = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ray>();
        colider_badan_goaler.SetActive(false);
        rightHand_badan_goaler.SetActive(false);
        leftHand_badan_goaler.SetActive(false);
        barkhord_colider.GetComponent<BoxCollider>().enabled = false;
    }

    void Update()
    {
        if (Total_script.playWithEnemy == false)
        {

            if (Ray_goaler.shoot_mojaz && Input.GetMouseButton(0) == false)
            {
                colider_badan_goaler.SetActive(true);
                rightHand_badan_goaler.SetActive(true);
                leftHand_badan_goaler.SetActive(true);
                barkhord_colider.GetComponent<BoxCollider>().enabled = true;
            }

            if (Ray_goaler.hazfColiderGoaler == true)
            {
                colider_badan_goaler.SetActive(false);
                rightHand_badan_goaler.SetActive(false);
                leftHand_badan_goaler.SetActive(false);
                barkhord_colider.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else if (Total_script.playWithEnemy == true)
        {
            if (Total_script.shootHaa[13] == 0)
            {
                colider_badan_goaler.SetActive(true);
                rightHand_badan_goaler.SetActive(true);
                leftHand_badan_goaler.SetActive(true);
                barkhord_colider.GetComponent<BoxCollider>().enabled = true;
            }

            if (Total_script.shootHaa[13] == 1)
            {
                colider_badan_goaler.SetActive(false);
                rightHand_badan_goaler.SetActive(false);
                leftHand_badan_goaler.SetActive(false);
                barkhord_colider.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
