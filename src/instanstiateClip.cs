/*
 * At Start, spawns one copy of the Panelclip prefab at point_Generat's position with the prefab's
 * own rotation, parents it under parentGenerate_clip and sets its x and y scale to 1.
 */
using UnityEngine;

public class instanstiateClip : MonoBehaviour
{
    public GameObject parentGenerate_clip;
    public GameObject Panelclip;
    public Transform point_Generat;

    void Start(){
        generat_clip();

    }


    public void generat_clip()
    {
        GameObject temp = Instantiate(Panelclip, point_Generat.position, Panelclip.transform.rotation);
        temp.transform.SetParent(parentGenerate_clip.transform);
        float _x = 1f;
        float _y = 1f;
        var _vectorScale = new Vector2(_x, _y);
        temp.transform.localScale = _vectorScale;

    }
}
