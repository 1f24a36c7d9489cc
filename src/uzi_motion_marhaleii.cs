/*
 * Shows randomized reaction objects for four kinds of moments, each handled by its own coroutine
 * over a pair of GameObject arrays: one holding actions, with an idle object at index 0, and one
 * holding extra objects. A coroutine hides the idle action, then either shows a random generic
 * action or shows one extra object together with the action fixed for it. After five seconds it
 * hides both arrays, shows the idle action again and sets ejaze_actonUzi back to true. Two of the
 * coroutines read the player's level from the shared total_script to rule out some picks.
 */
using System.Collections;
using System.Collections.Generic;
using Backtory.Leaderboard;
using Backtory.MainComponents;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class uzi_motion_marhaleii : MonoBehaviour
{
    /// <summary>
    /// Found in Start through the object tagged "Total". The goalNaZadan_uzi and avalRand_uzi
    /// coroutines read level values from it, so they need Start to have run first.
    /// </summary>
    total_script Total_script; //اسکریپت معنی وریبل ها 


     /// <summary>
     /// Each Action_ array keeps its idle object at index 0. The generic pick reads indices 1 to 3
     /// here, 1 to 4 in Action_goalNaZadan and Action_khordanZamin, and 1 to 2 in Action_avalRand,
     /// so those arrays must be at least that long.
     /// </summary>
     public GameObject[] Action_goalZadan = default;
        public  GameObject[] Action_goalNaZadan= default;
        public  GameObject[] Action_khordanZamin= default;
        public  GameObject[] Action_avalRand= default;
    /// <summary>
    /// Index 0 of these extra-object arrays is never picked, because each random draw starts at 1,
    /// but the cleanup loops still hide it.
    /// </summary>
    public GameObject[] goalZadan = default;
    public GameObject[] goalNazadan = default;
    public  GameObject[] khordanZamin = default;
        public  GameObject[] avalRand= default;
    /// <summary>
    /// Every coroutine here sets this to true once it has finished cleaning up, and nothing in this
    /// class sets it to false.
    /// </summary>
    public bool ejaze_actonUzi = true;

    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

       // Only the goal-scored idle action is shown at start. The other idle objects keep their
       // scene state until their own coroutine runs once.
       Action_goalZadan[0].SetActive(true); 
    }
    public IEnumerator goalZadan_uzi()
    {
        Action_goalZadan[0].SetActive(false);
        // The int overload of Random.Range leaves out its upper bound, so with 17 extra objects
        // this gives 1 to 16. A value above 16, which only a longer array allows, matches no
        // branch, and nothing but the hidden idle object changes.
        int randomGoalSakht = Random.Range(1, goalZadan.Length);
        // randS0 is 1 or 2, so half of all runs drop the extra object and show only a generic
        // action.
        int randS0 = Random.Range(1, 3);
        int action_num = Random.Range(1, 4);

        if (randS0 == 1)
        {
            randomGoalSakht = 0;
        }



        if (randomGoalSakht == 0)
        {
            Action_goalZadan[action_num].SetActive(true);
        }
        else if (randomGoalSakht == 1)
        {
            goalZadan[1].SetActive(true);
            Action_goalZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 2)
        {
            goalZadan[2].SetActive(true);
            Action_goalZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 3)
        {
            goalZadan[3].SetActive(true);
            Action_goalZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 4)
        {
            goalZadan[4].SetActive(true);
            Action_goalZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 5)
        {
            goalZadan[5].SetActive(true);
            Action_goalZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 6)
        {
            goalZadan[6].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 7)
        {
            goalZadan[7].SetActive(true);
            Action_goalZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 8)
        {
            goalZadan[8].SetActive(true);
            Action_goalZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 9)
        {
            goalZadan[9].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 10)
        {
            goalZadan[10].SetActive(true);
            Action_goalZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 11)
        {
            goalZadan[11].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 12)
        {
            goalZadan[12].SetActive(true);
            Action_goalZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 13)
        {
            goalZadan[13].SetActive(true);
            Action_goalZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 14)
        {
            goalZadan[14].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 15)
        {
            goalZadan[15].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 16)
        {
            goalZadan[16].SetActive(true);
            Action_goalZadan[1].SetActive(true);
        }

        // Every shown object stays up for five seconds before the reset below.
        yield return new WaitForSeconds(5);

        for (int i = 0;i < Action_goalZadan.Length;i++)
           {      Action_goalZadan[i].SetActive(false);}

        for(int i = 0; i < goalZadan.Length; i++)
        {
            goalZadan[i].SetActive(false);
        }

        Action_goalZadan[0].SetActive(true);

        ejaze_actonUzi = true;
    }
    public IEnumerator goalNaZadan_uzi()
    {
        Action_goalNaZadan[0].SetActive(false);
                // With 9 extra objects this draws 1 to 8.
                int randomGoalSakht = Random.Range(1,goalNazadan.Length);
         int randS0 = Random.Range(1, 3);
        // Draws 1 to 4, so Action_goalNaZadan needs at least 5 entries.
        int action_num = Random.Range(1, 5);



        if (randS0 == 1)
        {
            randomGoalSakht = 0;
        }
        // Up to level 25, a draw of 5 turns into the generic action, so goalNazadan[5] only shows
        // from level 26 on.
        if (Total_script.level <= 25)
        {
            if (randomGoalSakht == 5)
            {
                randomGoalSakht = 0;
            }
        }



        if (randomGoalSakht == 0)
        {
            Action_goalNaZadan[action_num].SetActive(true);
        }
        else if (randomGoalSakht == 1)
        {
            goalNazadan[1].SetActive(true);
            Action_goalNaZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 2)
        {
          goalNazadan[2].SetActive(true);
            Action_goalNaZadan[4].SetActive(true);
        }
        else if (randomGoalSakht == 3)
        {
            goalNazadan[3].SetActive(true);
            Action_goalNaZadan[4].SetActive(true);
        }
        else if (randomGoalSakht == 4)
        {
            goalNazadan[4].SetActive(true);
            Action_goalNaZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 5)
        {
            goalNazadan[5].SetActive(true);
            Action_goalNaZadan[3].SetActive(true);
        }
        else if (randomGoalSakht == 6)
        {
           goalNazadan[6].SetActive(true);
           Action_goalNaZadan[1].SetActive(true);
        }
        else if (randomGoalSakht == 7)
        {
           goalNazadan[7].SetActive(true);
            Action_goalNaZadan[2].SetActive(true);
        }
        else if (randomGoalSakht == 8)
        {
            goalNazadan[8].SetActive(true);
            // This pick brings back the idle object that the first line hid, so only the extra
            // object is new.
            Action_goalNaZadan[0].SetActive(true);
        }
       

        yield return new WaitForSeconds(5);

        for (int i = 0; i < Action_goalNaZadan.Length; i++)
        { Action_goalNaZadan[i].SetActive(false); }

        for (int i =0;i<goalNazadan.Length;i++)
           {   goalNazadan[i].SetActive(false); }

        Action_goalNaZadan[0].SetActive(true);

        ejaze_actonUzi = true;
    }
     public IEnumerator khordanZamin_uzi()
    {
        Action_khordanZamin[0].SetActive(false);
        // With 10 extra objects this draws 1 to 9. Case 4 below, like case 8 of the missed-goal
        // coroutine, shows the idle action again next to its extra object.
        int randomkhordanZamin = Random.Range(1, khordanZamin.Length );
        int randS0 = Random.Range(1, 3);
        int action_num = Random.Range(1,5);

        if (randS0 == 1)
        {
            randomkhordanZamin = 0;
        }

        if (randomkhordanZamin == 0)
        {
            Action_khordanZamin[action_num].SetActive(true);
        }
        else if (randomkhordanZamin == 1)
        {
            khordanZamin[1].SetActive(true);
            Action_khordanZamin[3].SetActive(true);
        }
        else if (randomkhordanZamin == 2)
        {
            khordanZamin[2].SetActive(true);
            Action_khordanZamin[3].SetActive(true);
        }
        else if (randomkhordanZamin == 3)
        {
            khordanZamin[3].SetActive(true);
            Action_khordanZamin[2].SetActive(true);
        }
        else if (randomkhordanZamin == 4)
        {
            khordanZamin[4].SetActive(true);
            Action_khordanZamin[0].SetActive(true);
        }
        else if (randomkhordanZamin == 5)
        {
            khordanZamin[5].SetActive(true);
            Action_khordanZamin[4].SetActive(true);
        }
        else if (randomkhordanZamin == 6)
        {
            khordanZamin[6].SetActive(true);
            Action_khordanZamin[1].SetActive(true);
        }
        else if (randomkhordanZamin == 7)
        {
            khordanZamin[7].SetActive(true);
           Action_khordanZamin[1].SetActive(true);
        }
        else if (randomkhordanZamin == 8)
        {
            khordanZamin[8].SetActive(true);
            Action_khordanZamin[1].SetActive(true);
        }
        else if (randomkhordanZamin == 9)
        {
            khordanZamin[9].SetActive(true);
            Action_khordanZamin[1].SetActive(true);
        }



        yield return new WaitForSeconds(5);

        for (int i = 0; i < Action_khordanZamin.Length; i++)
        { Action_khordanZamin[i].SetActive(false); }

        for (int i = 0; i < khordanZamin.Length; i++)
        { khordanZamin[i].SetActive(false); }

        Action_khordanZamin[0].SetActive(true);

        ejaze_actonUzi = true;
    }
     public IEnumerator avalRand_uzi()
    {

        // The draw starts at -10, so negative values take up most of the range: with 4 extra
        // objects it gives -10 to 3, and 10 of those 14 values are negative. A negative draw
        // leaves the idle action showing and starts no branch.
        int randomavalRand = Random.Range(-10, avalRand.Length);
        int randS0 = Random.Range(1, 3);
        int action_num = Random.Range(1, 3);


        // While the level is at or below all three unlock levels, only the generic action can
        // show. A level above any one of them lets the random draw stand.
        if (Total_script.level <= Total_script.Separ_sade1_level_unlock && Total_script.level <= Total_script.Separ_ghodrati1_level_unlock && Total_script.level <= Total_script.darvazeban_hang_level_unlock)
        {
            randomavalRand = 0;
        }

        if (randS0 == 1)
        {
            randomavalRand = 0;
        }

        // The idle action is hidden only when some branch below will run. A negative draw skips
        // it, so the five-second wait passes with the idle object still on screen.
        if (randomavalRand >= 0)
        {Action_avalRand[0].SetActive(false);    }


        if (randomavalRand == 0)
        {
            Action_avalRand[action_num].SetActive(true);
        }
        else if (randomavalRand == 1)
        {
            avalRand[1].SetActive(true);
            // Index 0 is the idle action, so this branch hides it and shows it again.
            Action_avalRand[0].SetActive(true);
        }
        else if (randomavalRand == 2)
        {
            avalRand[2].SetActive(true);
            Action_avalRand[2].SetActive(true);
        }
        else if (randomavalRand == 3)
        {
            // This pick shows an action without any extra object, so avalRand[3] is only ever
            // hidden by the cleanup loop.
            Action_avalRand[ 1].SetActive(true);
        }



        yield return new WaitForSeconds(5);

        for (int i = 0; i < Action_avalRand.Length; i++)
        { Action_avalRand[i].SetActive(false); }

        for (int i = 0; i < avalRand.Length; i++)
        { avalRand[i].SetActive(false); }

        // After the reset this brings back the idle object, even after a negative draw that never
        // hid it.
        Action_avalRand[0].SetActive(true);

        ejaze_actonUzi = true;
    }
}
