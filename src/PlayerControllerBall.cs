using UnityEngine;

public class PlayerControllerBall : MonoBehaviour
{
    public bool into_gerdab;
    public bool runStatePlayer;
    public bool Ejaze_actinF_Area = true;
    public GameObject particle_ordangi;
    public GameObject particle_ForbidenArea;
    public GameObject cameraRolBall;

    total_script Total_script;
    Main_marhaleHA MAIN_marhaleHA;
    Rigidbody toop;
    Vector3 startTouch;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        GameObject marhale = GameObject.FindGameObjectWithTag("halate_marhaleii");
        if (marhale != null)
        {
            MAIN_marhaleHA = marhale.GetComponent<Main_marhaleHA>();
        }
        toop = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (!Total_script.ejazeHarkat_RolBall)
        {
            // a tackled run leaves the ball where it is
            toop.velocity = Vector3.zero;
        }
        if (!Total_script.ejazeHarkat_RolBall || into_gerdab || Total_script.pauseGame)
        {
            return;
        }
        // the forces come from the level's tuning (Main_marhaleHA), 17 where there is none
        float k_speed = 17f;
        float k_highSpeed = 17f;
        if (MAIN_marhaleHA != null)
        {
            k_speed = MAIN_marhaleHA.k_speedOnGround;
            k_highSpeed = MAIN_marhaleHA.k_HighSpeedOnGround;
        }
        // the ball rolls on by itself; the player's drag steers it sideways, and dragging forward runs fast
        Vector3 niru = new Vector3(0f, 0f, k_speed);
        if (!Total_script.playWithEnemy)
        {
            if (Input.GetMouseButtonDown(0))
            {
                startTouch = Input.mousePosition;
            }
            if (Input.GetMouseButton(0))
            {
                Vector3 kesh = Input.mousePosition - startTouch;
                niru = new Vector3(kesh.x / Screen.width * 4f * k_highSpeed, 0f, kesh.y > 0 ? k_highSpeed : k_speed);
            }
        }
        else
        {
            // the computer's run steps aside when a defender is just ahead of it, so that only the
            // player's defence items stop it
            float samt = 0f;
            foreach (GameObject modafe in GameObject.FindGameObjectsWithTag("enemy_player"))
            {
                Vector3 d = modafe.transform.position - transform.position;
                if (d.z > -1f && d.z < 2.2f && Mathf.Abs(d.x) < 1.2f)
                {
                    samt = d.x > 0f ? -1f : 1f;
                }
            }
            toop.velocity = new Vector3(samt * 8f, toop.velocity.y, toop.velocity.z);
        }
        toop.AddForce(niru);
        runStatePlayer = true;
    }
}
