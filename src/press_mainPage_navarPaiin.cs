/*
 * Animates a bottom row of five tabs, each an icon paired with a background, and shows only the
 * background of the chosen tab. Start stores each icon's scale and marks main as chosen. A select
 * method whose flag is true clears all five flags and starts its coroutine. That coroutine
 * squeezes the icon, pauses, and grows it past its stored size. It then shows only its own
 * background, returns the other icons to their stored scale, and frees the other four tabs. The
 * chosen tab stays locked until another tab is chosen.
 */
using UnityEngine;
using System.Collections;

public class press_mainPage_navarPaiin : MonoBehaviour {
	/// <summary>
	/// Both are fractions of the stored scale: the press shrinks the icon to below 0.8 of it, and
	/// the chosen icon settles at about 1.07 of it.
	/// </summary>
	float minPersent_scale=0.8f;
	float maxPersent_scale=1.07f;

	/// <summary>
	/// dS_speed is an absolute change of scale per second, not a fraction. timeRest_Scale is the
	/// pause, in scaled seconds, between the two phases.
	/// </summary>
	float dS_speed=2.5f;
	float timeRest_Scale=0.2f;

	public GameObject shop_icon;
	public GameObject shop_background;
	public GameObject options_icon;
	public GameObject options_background;
	public GameObject main_icon;
	public GameObject main_background;
	public GameObject dustan_icon;
	public GameObject dustan_background;
	public GameObject leaderbord_icon;
	public GameObject leaderbord_background;

	/// <summary>
	/// Public, but overwritten in Start, so inspector values have no effect. As Vector2 values they
	/// keep only x and y.
	/// </summary>
	public Vector2 Start_scale_shop;
	public Vector2 Start_scale_options;
	public Vector2 Start_scale_main;
	public Vector2 Start_scale_dustan;
	public Vector2 Start_scale_leaderbord;

	/// <summary>
	/// A tab's flag is true while that tab may be pressed.
	/// </summary>
	bool ejazeds_shop=true;
	bool ejazeds_options=true;
	bool ejazeds_main=true;
	bool ejazeds_dustan=true;
	bool ejazeds_leaderbord=true;
	// Use this for initialization
	void Start () {
		// Stored before main is enlarged below, so main's stored scale is its unenlarged size.
		Start_scale_shop = shop_icon.transform.localScale;
		Start_scale_options = options_icon.transform.localScale;
		Start_scale_main = main_icon.transform.localScale;
		Start_scale_dustan = dustan_icon.transform.localScale;
		Start_scale_leaderbord = leaderbord_icon.transform.localScale;

		// Main starts as the chosen tab: enlarged and locked, so pressing it does nothing until
		// another tab has been chosen.
		main_icon.transform.localScale = maxPersent_scale * Start_scale_main;
		ejazeds_main = false;

		shop_background.SetActive (false);
		options_background.SetActive (false);
		main_background.SetActive (true);
		dustan_background.SetActive (false);
		leaderbord_background.SetActive (false);
	}

	public void select_shop()
	{
		// The check and the clearing of all five flags happen in one call, so any press on any tab
		// during the animation is ignored.
		if (ejazeds_shop == true) {
			ejazeds_shop = false;
			ejazeds_options = false;
			ejazeds_main = false;
			ejazeds_dustan = false;
			ejazeds_leaderbord = false;
			StartCoroutine ("ds_shop");
		}
	}

	public void select_options()
	{
		if (ejazeds_options == true) {
			ejazeds_shop = false;
			ejazeds_options = false;
			ejazeds_main = false;
			ejazeds_dustan = false;
			ejazeds_leaderbord = false;
			StartCoroutine ("ds_options");
		}
	}

	public void select_main()
	{
		if (ejazeds_main == true) {
			ejazeds_shop = false;
			ejazeds_options = false;
			ejazeds_main = false;
			ejazeds_dustan = false;
			ejazeds_leaderbord = false;
			StartCoroutine ("ds_main"); 
		}
	}

	public void select_dustan()
	{
		if (ejazeds_dustan == true) {
			ejazeds_shop = false;
			ejazeds_options = false;
			ejazeds_main = false;
			ejazeds_dustan = false;
			ejazeds_leaderbord = false;
			StartCoroutine ("ds_dustan");
		}
	}

	public void select_leaderbord()
	{
		if (ejazeds_leaderbord == true) {
			ejazeds_shop = false;
			ejazeds_options = false;
			ejazeds_main = false;
			ejazeds_dustan = false;
			ejazeds_leaderbord = false;
			StartCoroutine ("ds_leaderbord");
		}
	}

	IEnumerator ds_shop()
	{
		float scale_x1 = Start_scale_shop.x;
		float scale_y1 = Start_scale_shop.y;

		// The shrink starts from the stored scale, not the current one. With a stored scale of 1
		// at 60 frames per second, each step is about 2.5 × 0.0167 ≈ 0.042, so the loop ends after
		// 5 frames at about 0.79.
		while (shop_icon.transform.localScale.y >= minPersent_scale*Start_scale_shop.y) {
			// Equal absolute steps on x and y change the shape of a non-square scale: a stored (2,
			// 1) ends the shrink near (1.79, 0.79).
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			// Assigning a Vector2 to localScale sets z to 0.
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			shop_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		// The pause uses scaled time, so a small Time.timeScale stretches it.
		yield return new WaitForSeconds (timeRest_Scale);

		// From 0.79, at 0.042 per frame, growing takes 7 frames and ends near 1.08. The loop stops
		// only after it reaches the target, so it can overshoot.
		while (shop_icon.transform.localScale.y < maxPersent_scale*Start_scale_shop.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			shop_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}
		// Backgrounds switch only after the animation ends, so the previous tab's background stays
		// visible during it.
		shop_background.SetActive (true);
		options_background.SetActive (false);
		main_background.SetActive (false);
		dustan_background.SetActive (false);
		leaderbord_background.SetActive (false);

		// The other icons snap back to their stored scale, which undoes the enlargement of the
		// previously chosen one.
		options_icon.transform.localScale = Start_scale_options;
		main_icon.transform.localScale = Start_scale_main;
		dustan_icon.transform.localScale = Start_scale_dustan;
		leaderbord_icon.transform.localScale = Start_scale_leaderbord;

		// This tab's own flag stays false, so it cannot be pressed again while it is chosen.
		ejazeds_options = true;
		ejazeds_main = true;
		ejazeds_dustan = true;
		ejazeds_leaderbord = true;
	}

	/// <summary>
	/// ds_options, ds_main, ds_dustan and ds_leaderbord repeat the steps of ds_shop, each for its
	/// own icon and background.
	/// </summary>
	IEnumerator ds_options()
	{
		float scale_x1 = Start_scale_options.x;
		float scale_y1 = Start_scale_options.y;

		while (options_icon.transform.localScale.y >= minPersent_scale*Start_scale_options.y) {
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			options_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		yield return new WaitForSeconds (timeRest_Scale);

		while (options_icon.transform.localScale.y < maxPersent_scale*Start_scale_options.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			options_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		shop_background.SetActive (false);
		options_background.SetActive (true);
		main_background.SetActive (false);
		dustan_background.SetActive (false);
		leaderbord_background.SetActive (false);

		shop_icon.transform.localScale = Start_scale_shop;
		main_icon.transform.localScale = Start_scale_main;
		dustan_icon.transform.localScale = Start_scale_dustan;
		leaderbord_icon.transform.localScale = Start_scale_leaderbord;

		ejazeds_shop = true;
		ejazeds_main = true;
		ejazeds_dustan = true;
		ejazeds_leaderbord = true;
	}

	IEnumerator ds_main()
	{
		float scale_x1 = Start_scale_main.x;
		float scale_y1 = Start_scale_main.y;

		while (main_icon.transform.localScale.y >= minPersent_scale*Start_scale_main.y) {
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			main_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		yield return new WaitForSeconds (timeRest_Scale);

		while (main_icon.transform.localScale.y < maxPersent_scale*Start_scale_main.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			main_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		shop_background.SetActive (false);
		options_background.SetActive (false);
		main_background.SetActive (true);
		dustan_background.SetActive (false);
		leaderbord_background.SetActive (false);

		shop_icon.transform.localScale = Start_scale_shop;
		options_icon.transform.localScale = Start_scale_options;
		dustan_icon.transform.localScale = Start_scale_dustan;
		leaderbord_icon.transform.localScale = Start_scale_leaderbord;

		ejazeds_shop = true;
		ejazeds_options = true;
		ejazeds_dustan = true;
		ejazeds_leaderbord = true;
	}

	IEnumerator ds_dustan()
	{
		float scale_x1 = Start_scale_dustan.x;
		float scale_y1 = Start_scale_dustan.y;

		while (dustan_icon.transform.localScale.y >= minPersent_scale*Start_scale_dustan.y) {
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			dustan_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		yield return new WaitForSeconds (timeRest_Scale);

		while (dustan_icon.transform.localScale.y < maxPersent_scale*Start_scale_dustan.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			dustan_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		shop_background.SetActive (false);
		options_background.SetActive (false);
		main_background.SetActive (false);
		dustan_background.SetActive (true);
		leaderbord_background.SetActive (false);

		shop_icon.transform.localScale = Start_scale_shop;
		options_icon.transform.localScale = Start_scale_options;
		main_icon.transform.localScale = Start_scale_main;
		leaderbord_icon.transform.localScale = Start_scale_leaderbord;

		ejazeds_shop = true;
		ejazeds_options = true;
		ejazeds_main = true;
		ejazeds_leaderbord = true;
	}

	IEnumerator ds_leaderbord()
	{
		float scale_x1 = Start_scale_leaderbord.x;
		float scale_y1 = Start_scale_leaderbord.y;

		while (leaderbord_icon.transform.localScale.y >= minPersent_scale*Start_scale_leaderbord.y) {
			scale_x1 = scale_x1 - dS_speed * Time.deltaTime;
			scale_y1 = scale_y1 - dS_speed * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			leaderbord_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		yield return new WaitForSeconds (timeRest_Scale);

		while (leaderbord_icon.transform.localScale.y < maxPersent_scale*Start_scale_leaderbord.y) {
			scale_x1 = scale_x1 - (-dS_speed) * Time.deltaTime;
			scale_y1 = scale_y1 - (-dS_speed) * Time.deltaTime;
			Vector2 help_vect2_scale = new Vector2 (scale_x1, scale_y1);
			leaderbord_icon.transform.localScale = help_vect2_scale;
			yield return null;
		}

		shop_background.SetActive (false);
		options_background.SetActive (false);
		main_background.SetActive (false);
		dustan_background.SetActive (false);
		leaderbord_background.SetActive (true);

		shop_icon.transform.localScale = Start_scale_shop;
		options_icon.transform.localScale = Start_scale_options;
		main_icon.transform.localScale = Start_scale_main;
		dustan_icon.transform.localScale = Start_scale_dustan;

		// Frees the other four tabs. ejazeds_leaderbord stays false until another tab's coroutine
		// sets it back to true.
		ejazeds_shop = true;
		ejazeds_options = true;
		ejazeds_main = true;
		ejazeds_dustan = true;
	}

}
