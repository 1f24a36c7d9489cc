/*
 * Shows the cheering crowd instead of the normal one for four seconds each time another script
 * sets fans_goalShodan, which Update clears at once.
 */
using System.Collections;
using UnityEngine;

public class tamashagarHA : MonoBehaviour
{
    public bool fans_goalShodan;
    public GameObject fans_adi;
    public GameObject fans_shadi;

    void Update()
    {
        if (fans_goalShodan)
        {
            fans_goalShodan = false;
            StartCoroutine("shadi_fans");
        }
    }

    IEnumerator shadi_fans()
    {
        fans_adi.SetActive(false);
        fans_shadi.SetActive(true);
        yield return new WaitForSeconds(4f);
        fans_shadi.SetActive(false);
        fans_adi.SetActive(true);
    }
}
