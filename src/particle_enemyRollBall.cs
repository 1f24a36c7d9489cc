/*
 * Exposes four inspector-assigned GameObject arrays; its empty Start does nothing with them.
 */
using UnityEngine;

public class particle_enemyRollBall : MonoBehaviour
{
    public GameObject[] startParticle;
    public GameObject[] idleParticle;
    public GameObject[] runParticle;
    public GameObject[] takleParticle;

    // Use this for initialization
    void Start()
    {
        
    }
}
