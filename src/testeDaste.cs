/*
 * Copies eleven integer values from PlayerPrefs into UI Text fields once at Start, so they show
 * what was stored when the scene loaded. Nothing refreshes them afterward, and any key that was
 * never saved shows as 0 because PlayerPrefs.GetInt returns 0 for missing keys.
 */
using UnityEngine;
using UnityEngine.UI;



public class testeDaste : MonoBehaviour
{


	public Text tex_Ekhtelaf_tekrarAnjamSHode;
	public Text tex_factor_zaman;
	public Text tex_factor_zarbeAzad;
	public Text tex_factor_tarkib;
	public Text tex_factor_goaler;
	public Text tex_factor_divarDefaii;
	public Text tex_factor_startHarakat;
	public Text tex_counter_daste;
	public Text tex_CurentTekrarMarhale;
	public Text tex_active_hit_point;
	public Text tex_counterBakht_hit_point;

	



	// Use this for initialization
	void Start ()
	{
		// Each Text reference must be assigned in the Inspector, or setting its text throws a
		// NullReferenceException.
		tex_Ekhtelaf_tekrarAnjamSHode.text = PlayerPrefs.GetInt("Ekhtelaf_tekrarAnjamSHode").ToString();
		tex_factor_zaman.text = PlayerPrefs.GetInt("factorTekrarMarhale_zaman").ToString();
		tex_factor_zarbeAzad.text = PlayerPrefs.GetInt("factorTekrarMarhale_zarbeAzad").ToString();
		tex_factor_tarkib.text = PlayerPrefs.GetInt("factorTekrarMarhale_tarkib").ToString();
		tex_factor_goaler.text = PlayerPrefs.GetInt("factorTekrarMarhale_goaler").ToString();
		tex_factor_divarDefaii.text = PlayerPrefs.GetInt("factorTekrarMarhale_divarDefaii").ToString();
		tex_factor_startHarakat.text = PlayerPrefs.GetInt("factorTekrarMarhale_startHarakat").ToString();
		tex_counter_daste.text = PlayerPrefs.GetInt("counter_daste").ToString();
		tex_CurentTekrarMarhale.text = PlayerPrefs.GetInt("CurentTekrarMarhale").ToString();
		tex_active_hit_point.text = PlayerPrefs.GetInt("active_hit_point").ToString();
		tex_counterBakht_hit_point.text = PlayerPrefs.GetInt("counterBakht_hit_point").ToString();
		

    }
}
