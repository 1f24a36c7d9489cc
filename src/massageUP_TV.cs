/*
 * Scrolls a message Text to the right from startPosition in repeating passes, each lasting longer
 * as the character count in the Total-tagged total_script grows. resetShoww clears resetShow,
 * starts motionM and sets the flag after time_reset. motionM moves the text each frame until the
 * flag is set, then snaps it back and restarts resetShoww. OnEnable resumes the loop once
 * start_motionMessage has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class massageUP_TV : MonoBehaviour
{
    private total_script Total_script;
    public GameObject massage_text;
    public GameObject startPosition;
    public float speedText = 70;

    float time_reset=3;
    private bool resetShow;
    private bool ejazeTekrar = false;

    private void Start()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
    }

    public void start_motionMessage()
    {
        // Example: 40 characters gives 17.4 + 40 × 0.25 = 27.4 seconds per pass.
        time_reset=17.4f + (Total_script.tedadCh_MassageUP_TV * 0.25f );

        motionMassage();
    }

    void motionMassage()
    {
        massage_text.transform.position = new Vector3(startPosition.transform.position.x, startPosition.transform.position.y, startPosition.transform.position.z);
        if (gameObject.activeInHierarchy==true)
        {
            // Stopping both by name first keeps a repeated call from running two loops at once.
            StopCoroutine("resetShoww");
            StopCoroutine("motionM");
            StartCoroutine("resetShoww");
        }

        ejazeTekrar = true;

    }




    IEnumerator resetShoww()
    {
        resetShow = false;
        StartCoroutine("motionM");
        yield return new WaitForSeconds(time_reset);
        resetShow = true;
    }

    IEnumerator motionM()
    {
        while (resetShow == false)
        {
            massage_text.transform.position -= new Vector3(-speedText, 0, 0) * Time.deltaTime;
            yield return null;
        }
        massage_text.transform.position = new Vector3(startPosition.transform.position.x, startPosition.transform.position.y, startPosition.transform.position.z);

        StartCoroutine("resetShoww");

    }

    void OnEnable()
    {
        if(ejazeTekrar==true)
        {
            motionMassage();
        }
        
    }
}
