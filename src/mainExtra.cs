/*
 * Coordinates the extra figures, cameras and effects in this scene. Update shows either
 * extra_A_player or p_worldCup depending on total_script, and reveals extra_B_player once an
 * opponent index exists outside hTamrini. When a result flag is set, it switches to
 * cameraBordBakht, slides that camera forward and picks random effect objects. The public
 * coroutine showRuzname shows the ruzname objects and raises startCharkhesh for extraAvalBazi_B.
 * It then spins the camera pivot and reports completion through charkheshCameraTamamSHod and
 * total_script.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class mainExtra : MonoBehaviour
{
    total_script Total_script;
    tamashagarHA TamashagarHA;
    bool ejazePWCUP = true;
    bool ejazeDastDD = true;
    bool ejazeFindEnemy = true;
    bool ejaze_rotation_y = true;
    public GameObject panel_ruzname; 
    public GameObject ruzname_3d;
    bool ejazeBB = true;
    public bool startCharkhesh;
    public GameObject extra_A_player;
    public GameObject extra_B_player;
    public GameObject p_worldCup;
    public bool charkheshCameraTamamSHod;
    public extraAvalBazi_B extraAvalBazi_B_Script;
    bool ejaze = true;
    public GameObject camera;
    public GameObject mehvarCharkheshC;
    public GameObject degree_360;
    public GameObject degree_180;

    public GameObject cameraBordBakht;
    public GameObject MakanCBB;
    public GameObject p_atishbazi;
    public GameObject p_ghalbSHekaste;
    public GameObject p_ghalb;
    public GameObject p_BigStar;
    public GameObject p_graan1;
    public GameObject p_graan2;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        extraAvalBazi_B_Script = extraAvalBazi_B_Script.GetComponent<extraAvalBazi_B>();
        TamashagarHA = GameObject.FindGameObjectWithTag("fans").GetComponent<tamashagarHA>();
         
        extra_A_player.SetActive(false);
        extra_B_player.SetActive(false);
        camera.SetActive(true);
        cameraBordBakht.SetActive(false);     
    }
    void Update()
    {
        // extra_A_player is shown only when PlayerPrefs holds a non-empty currUser25 string. The
        // paired flags let the two branches alternate, each firing once until the other has run.
        if (Total_script.HalateUI && ejazeDastDD && Total_script.person_worldCup == false && PlayerPrefs.GetString("currUser25") != "")
        {
            ejazeDastDD = false;
            ejazePWCUP = true;
            extra_A_player.SetActive(true);
            p_worldCup.SetActive(false);
        }
        else if (Total_script.person_worldCup && ejazePWCUP)
        {
            ejazePWCUP = false;
            ejazeDastDD = true;
            extra_A_player.SetActive(false);
            p_worldCup.SetActive(true);
        }

        // hTamrini keeps extra_B_player hidden even after an opponent index appears.
        if (Total_script.EnemyPeydaShod > 0 && ejazeFindEnemy && !Total_script.hTamrini)
        {
            ejazeFindEnemy = false;
            extra_B_player.SetActive(true);
        }

        if (extraAvalBazi_B_Script.DastDadan && ejaze_rotation_y)
        {
            ejaze_rotation_y = false;
        }


        if (Total_script.bordi || Total_script.bakhti || Total_script.mosaavi_kardi)
        {
            // While any result flag is true, this resets timeScale to 1 and hides both p_graan
            // objects on every frame, not only once.
            Time.timeScale = 1;
            p_graan1.SetActive(false);
            p_graan2.SetActive(false);

            if (ejazeBB)
            {
                ejazeBB = false;
                camera.SetActive(false);
                cameraBordBakht.SetActive(true);
                StartCoroutine("BB");
                if (Total_script.bordi)
                {
                    TamashagarHA.fans_goalShodan = true;
                    p_atishbazi.SetActive(true);
                    // Range(0, 4) on ints returns 0 to 3. So p_ghalb and p_BigStar each have a one
                    // in four chance, and half the time neither shows.
                    int randGhalb = UnityEngine.Random.Range(0, 4);
                    if (randGhalb == 2)
                    {
                        p_ghalb.SetActive(true);
                    }
                    else if (randGhalb == 3)
                    {
                        p_BigStar.SetActive(true);
                    }
                }
                else if (Total_script.bakhti || Total_script.mosaavi_kardi)
                {
                    // Range(0, 2) returns 0 or 1, so p_ghalbSHekaste shows half the time.
                    int randGhalbS = UnityEngine.Random.Range(0, 2);
                    if (randGhalbS == 1)
                    {
                        p_ghalbSHekaste.SetActive(true);
                    }
                }
            }

        }
    }

    /// <summary>
    /// Slides cameraBordBakht along +z at 5.8 units per second until it is within 0.002 of
    /// MakanCBB's z. If it starts at or past that point, the loop ends at once.
    /// </summary>
    IEnumerator BB()
    {    
        while (MakanCBB.transform.position.z - cameraBordBakht.transform.position.z > 0.002f)
        {
            cameraBordBakht.transform.position += new Vector3(0, 0, 5.8f) * Time.deltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// After 0.7 s, turns mehvarCharkheshC about y at -35 degrees per second, first while the
    /// camera's z stays below degree_180's plus 0.002. It then keeps turning while the camera's z
    /// is above degree_360's plus 0.0002; at this rate a full turn takes about 10.3 seconds.
    /// </summary>
    IEnumerator rotation_y()
    {
        yield return new WaitForSeconds(0.7f);

        while (camera.transform.position.z - degree_180.transform.position.z < 0.002f)
        {
            mehvarCharkheshC.transform.Rotate(new Vector3(0, -35 * Time.deltaTime, 0));
            yield return null;
        }

        while (camera.transform.position.z - degree_360.transform.position.z > 0.0002f)
        {
            mehvarCharkheshC.transform.Rotate(new Vector3(0, -35 * Time.deltaTime, 0));
            yield return null;
        }

        yield return new WaitForSeconds(1f);
        charkheshCameraTamamSHod = true;

        // ejaze stops the total_script flag from being set again if rotation_y runs a second time.
        if (ejaze)
        {
            ejaze = false;
            Total_script.charkheshCameraTamamSHod_total = true;
        }
    }

    /// <summary>
    /// Timeline from the start of the coroutine: panel shown at 1.3 s, startCharkhesh raised at 7.3
    /// s, panel hidden and rotation started at 8.5 s.
    /// </summary>
    public IEnumerator showRuzname()
    {
        yield return new WaitForSeconds(1.3f);

        panel_ruzname.SetActive(true);
        ruzname_3d.SetActive(true);


        yield return new WaitForSeconds(6);


        startCharkhesh = true;

        yield return new WaitForSeconds(1.2f);


        panel_ruzname.SetActive(false);
        ruzname_3d.SetActive(false);

        StartCoroutine("rotation_y"); 
    }
}
