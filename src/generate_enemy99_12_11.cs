/*
 * Each frame, while the play flag on the shared total_script is set, four request counters on that
 * script are checked. Each positive counter makes one prefab spawn at a spawn point, and that
 * counter is then reset to zero, so one request gives one spawn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.AI;

public partial class generate_enemy99_12_11 : MonoBehaviour
{
    public NavMeshSurface surface_nav;
    public GameObject[] enemy;
    public GameObject[] enemy_khialy;
    public GameObject[] enemy_fantezi;
    public GameObject narenjakeDoodza;
    public GameObject narenjakeEnfejari;
    public GameObject roghan;
    public GameObject chale;
    public GameObject[] maneD2;
    bool junevarBashe = false;
    public GameObject star3D_moterharrek;
    public GameObject star3D_sabet;
    private int roghan1 = 0;
    private int enfejari1 = 0;
    private int doodza1 = 0;
    private int enemy_khialy1 = 0;
    public Transform[] spownPoint;
    public Transform[] sPoint2;
    private total_script Total_script;
    private pe_es Pe_es_script;
    int A = 1;
    int B = 1;
    int C = 1;
    int kh = 1;
    Vector3 changePoint = new Vector3(0f, 1, 0f);
    float timeGenarateEnemy = 0.1f;
    void Update()
    {
        if (Total_script.ejaze_taghire_parametrHA_hengame_bazi)
        {
            // The spawn point index comes from roghan1, which starts at 0, so the first point is
            // used unless that field changes.
            if (Total_script.roghan_makan > 0) {
                Instantiate (roghan, spownPoint [roghan1].position, roghan.transform.rotation);
                // Without this reset the same request would spawn a new instance on every frame.
                Total_script.roghan_makan = 0;
            }
            if (Total_script.doodza_makan > 0)
            {
                Instantiate(narenjakeDoodza, spownPoint[doodza1].position, narenjakeDoodza.transform.rotation);
                Total_script.doodza_makan = 0;
            }
            if (Total_script.enfejari_makan > 0)
            {
                Instantiate(narenjakeEnfejari, spownPoint[enfejari1].position, narenjakeEnfejari.transform.rotation);
                Total_script.enfejari_makan = 0;
            }
            if (Total_script.jadoogar2 > 0)
            {
                // changePoint lifts this spawn one unit on Y, and its rotation is taken from
                // enemy[1] rather than from the prefab being spawned.
                Instantiate(enemy_khialy[kh], spownPoint[enemy_khialy1].position + changePoint, enemy[1].transform.rotation);
                Total_script.jadoogar2 = 0;
            }
        }
    }

    System.Collections.IEnumerator BuildNav()
    {
        yield return null;
    }
}
