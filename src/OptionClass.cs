/*
 * Holds the UI references and data for one option entry: images, texts and buttons assigned on the
 * component, plus names, level numbers and selection state. The only code is a constructor, and it
 * sets just one field.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionClass : MonoBehaviour {

	
	public Image icon_img;
	public Image icon_img_bg;
	public long total_value_option;
	public Text txt_OptionValue;
	public Image optionValue_bg;
	public Text txt_OptionLevelUnlock;
	public Text txt_OptionIsActice;
	public Text txt_OptionLevel;
	public Text txt_OptionValueOfLevel;
	public long int_OptionValueOfLevel;
	public Image valueOfCurrLevel_img;
	public Image LevelReadyUp_img;

	public string str_Name; 
	public string latin_Name;
	public Text txt_KarkardType;
	public Image img_KarkardType;
	public string str_AmalkardScope;
	public string str_kamyabi;
	public string str_Discription;
	public Text txt_whatHappenLevelUp;
	public string str_CoinForLevelUp;
	public int int_LevelBoundry;
	public int int_TajrobeLevel_inc_LevelUp;
	public int int_TajrobeLevel_inc_Consume;

	public bool IsSelected;
	public int Option_Active_Location;

	public Button btn_info_Option;
	public Button btn_info_Option2;
	public Button btn_SelectOption;

	/// <summary>
	/// Sets only total_value_option; every other field keeps its default until something assigns
	/// it.
	/// </summary>
	public OptionClass(long total_value_o){total_value_option=total_value_o;}

}
