using UnityEngine;

/// <summary>
/// MonoBehaviour with empty Start and Update.
/// </summary>
public class Online_mgr : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
