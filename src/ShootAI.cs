using System.Collections;
using UnityEngine;

public class ShootAI : MonoBehaviour
{
    public static ShootAI shareAI;

    public bool ejaze_SHootES;
    public bool _isShootByAI;
    public Transform darvaze;

    total_script Total_script;
    const float nesfe_pahnaye_darvaze = 3.6f;
    const float sorat_shoot = 20f;

    void Awake()
    {
        shareAI = this;
    }

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
    }

    void Update()
    {
        // only the opponent's turn shoots; the player's turn leaves the permission unused
        if (ejaze_SHootES && !_isShootByAI && Total_script.playWithEnemy)
        {
            ejaze_SHootES = false;
            StartCoroutine("shoot_ES");
        }
    }

    IEnumerator shoot_ES()
    {
        // aim time and outcome come from pe_es: shootHaa[0] the wait, shootHaa[13] goal (1) or not (0)
        yield return new WaitForSeconds(Total_script.shootHaa[0]);
        float x = Random.Range(-6, 7) / 10f * nesfe_pahnaye_darvaze;
        if (Total_script.shootHaa[13] == 0f)
        {
            float samt = Random.Range(0, 2) == 0 ? -1f : 1f;
            if (Total_script.amalkardEnemy == 2)
            {
                // the post: the ball's edge just outside the goal mouth
                x = samt * (nesfe_pahnaye_darvaze + 0.5f);
            }
            else
            {
                x = samt * (nesfe_pahnaye_darvaze + 2f);
            }
        }
        Vector3 hadaf = darvaze.position + new Vector3(x, 0, 0);
        Rigidbody toop = GetComponent<Rigidbody>();
        toop.isKinematic = false;
        toop.velocity = (hadaf - transform.position).normalized * sorat_shoot;
        _isShootByAI = true;
    }

    public void des_multiSelection()
    {
        _isShootByAI = false;
        ejaze_SHootES = false;
    }
}
