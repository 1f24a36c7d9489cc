using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The star chest fills with the stars of won levels ("SandughSetare_Number") and is full at 30.
/// Start is also called by Main_marhaleHA after stars are added, to redraw the fill.
/// </summary>
public class SandooghSetare : MonoBehaviour
{
    private int tedad_setare_sandoogh = 30;

    public void Start()
    {
        int tedad_setare = PlayerPrefs.GetInt("SandughSetare_Number");
        if (tedad_setare > tedad_setare_sandoogh)
        {
            tedad_setare = tedad_setare_sandoogh;
        }
        GetComponent<Image>().fillAmount = (float)tedad_setare / tedad_setare_sandoogh;
    }
}
