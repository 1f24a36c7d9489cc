using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level chest comes every tedad_marhale_sandoogh levels. Start is also called by
/// Main_marhaleHA after the level goes up, to redraw the fill.
/// </summary>
public class SandooghMarhale : MonoBehaviour
{
    private int tedad_marhale_sandoogh = 10;

    public void Start()
    {
        GetComponent<Image>().fillAmount = (float)(PlayerPrefs.GetInt("akharinMarhale") % tedad_marhale_sandoogh) / tedad_marhale_sandoogh;
    }
}
