using UnityEngine;

public class main_dastan : MonoBehaviour
{
    public int[] marhale_shoru_fasl = new int[0];
    public GameObject[] panel_fasl;

    public void chek_fasl_dastan()
    {
        // a new chapter of the story opens on the level that starts it
        int level = PlayerPrefs.GetInt("akharinMarhale");
        for (int i = 0; i < marhale_shoru_fasl.Length; i++)
        {
            if (marhale_shoru_fasl[i] == level)
            {
                PlayerPrefs.SetInt("fasl_dastan", i + 1);
                panel_fasl[i].SetActive(true);
            }
        }
    }
}
