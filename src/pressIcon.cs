using UnityEngine;
using System.Collections;

public class pressIcon : MonoBehaviour {
	public float minPersent_scale=0.8f;
	public float dS_speed=2.5f;
	public float timeRest_Scale=0.2f;
	Vector2 Start_scale;
	bool ejazeds=true;

	// Use this for initialization
	void Start () {
		Start_scale = transform.localScale;
	}


	/// <summary>
	/// ejazeds stays false from the press until ds ends, so presses during the animation are
	/// ignored. The string form of StartCoroutine lets OnDisable stop it by name.
	/// </summary>
	public void change_scale()
	{

		if (ejazeds == true) {
			ejazeds = false;
			StartCoroutine ("ds");
		}
	}

	IEnumerator ds()
	{
		float scale_x1 = Start_scale.x;
		float scale_y1 = Start_scale.y;
		// At 2.5 per second and 60 fps, each frame removes about 0.042, so a scale of 1 falls
		// below 0.8 in five frames.
		while (transform.localScale.y >= minPersent_scale*Start_scale.y) {
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			transform.localScale = help_vect2_scale;
			yield return null;
		}
		
		yield return new WaitForSeconds (timeRest_Scale);
		
		while (transform.localScale.y < Start_scale.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			transform.localScale = help_vect2_scale;
			yield return null;
		}
		ejazeds = true;
	}

	// Deactivating the object stops ds before it sets ejazeds back, so the press would never
	// shrink the icon again; the flag and the scale are restored here.
	void OnDisable () {
		if (ejazeds == false) {
			StopCoroutine ("ds");
			ejazeds = true;
			transform.localScale = Start_scale;
		}
	}

}
