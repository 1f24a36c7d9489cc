/*
 * Activates one randomly chosen object from objList when the component starts.
 */
using UnityEngine;

public class entekhab_random : MonoBehaviour {

	// Use this for initialization
	public GameObject[] objList;
    void Start () {
        int rnd = Random.Range(0, objList.Length);
        objList[rnd].SetActive(true);
    }
	
}
