using UnityEngine;

/// <summary>
/// Writes the Inspector value to the global Time.timeScale every frame, overriding any other script
/// that sets it. The range limits it to 0 to 5, and 0 pauses time-based updates.
/// </summary>
public class scaleTime : MonoBehaviour {

	[Range(0, 5)]
 	public float TimeScale = 1;
	
	// Update is called once per frame
	void Update () {
		 Time.timeScale = TimeScale;
	}
}
