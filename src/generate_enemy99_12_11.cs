using UnityEngine;
using UnityEngine.AI;

public partial class generate_enemy99_12_11 : MonoBehaviour
{
    /// <summary>
    /// Public fields are serialized by Unity and assigned in the Inspector, so renaming one drops
    /// its saved reference.
    /// </summary>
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
    /// <summary>
    /// Private counters are not serialized; they start at zero for each new instance.
    /// </summary>
    private int roghan1 = 0;
    private int enfejari1 = 0;
    private int doodza1 = 0;
    private int enemy_khialy1 = 0;
    public Transform[] spownPoint;
    public Transform[] sPoint2;
    private total_script Total_script;
    private pe_es Pe_es_script;

}
