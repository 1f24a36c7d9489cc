/*
 * Sets vorudBall the first time a Ball-tagged collider enters this trigger, and ejaze keeps it
 * latched afterwards.
 */
using UnityEngine;

public class interBall : MonoBehaviour
{
    public bool vorudBall;
    bool ejaze=true;
   

    void OnTriggerEnter(Collider other)
    {
        if(ejaze && other.tag=="Ball")
        {
            
           
               vorudBall=true;
            
           
            ejaze=false;
        }
    }
}
