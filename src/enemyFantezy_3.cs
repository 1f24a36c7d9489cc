/*
 * On its first contact with a "Ball" trigger, hides textureB and shows NavBoluk at once, then
 * shows animBoluk half a second later.
 */
using UnityEngine;
using System.Collections;

public class enemyFantezy_3 : MonoBehaviour
{
    public GameObject textureB;
    public GameObject animBoluk;
    public GameObject NavBoluk;

    bool ejaze = true;

	void Start ()
    {
	}

    void OnTriggerEnter(Collider other)
    {
        if(ejaze && other.tag == "Ball")
        {
            // Clearing ejaze means any later contact does nothing.
            ejaze = false;

            StartCoroutine("ActiveBluk");

            textureB.SetActive(false);
            NavBoluk.SetActive(true);
        }
    }


    IEnumerator ActiveBluk()
    {
        yield return new WaitForSeconds(0.5f);
        animBoluk.SetActive(true);
    }

}
