/*
 * Detects a Ball-tagged collider entering this trigger and shakes the camera. After a one-second
 * delay it updates goal counters, the tamashagarHA flag, the Uzi_motion_marhaleii coroutines and
 * saved PlayerPrefs values. In halate_marhaleii or halate_zarbeAzad mode it also runs starMarhale,
 * which checks the mamuriat[7], mamuriat[2] and mamuriat[3] targets against the four interBall
 * vorudBall flags and shows stars through total_script. daghighan_alan_goal_shod is read by
 * almas_hadaf to credit its hit on a scoring shot. The alaki flag skips the camera, Main_marhaleHA
 * and fans lookups made in Awake and Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class colider_tuye_darvaze : MonoBehaviour
{
    total_script Total_script;
    tamashagarHA TamashagarHA;
    uzi_motion_marhaleii Uzi_motion_marhaleii;
    Main_marhaleHA MAIN_marhaleHA;
    public bool goal_shodan;
    bool alan_goal_shod;
    public bool daghighan_alan_goal_shod;
    bool ejaze_afzayeshGoal=true;
    public GameObject mainCamera;
    public interBall interBall_1,interBall_2,interBall_3,interBall_4;
    /// <summary>
    /// Ones digit of mamuriat[2], used by starMarhale as a pattern code from 1 to 8, while the tens
    /// part is the required count. For mamuriat[2] = 25 the code is 5 and two matching goals are
    /// needed.
    /// </summary>
    int baghimande_gusheDarvaze2;
    int baghimande_gusheDarvaze3;
    /// <summary>
    /// One-shot guards, so each gusheDarvaze target completes at most once per instance.
    /// </summary>
    bool ejaze_star_gusheDarvaze2=true;
    bool ejaze_star_gusheDarvaze3=true;
    public bool alaki;

    void Awake()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        // The camera Animator stays enabled only in halate_marhaleii mode when halate_zarbeAzad is
        // off; in every other case it is disabled here.
        if(!alaki)
        {
           if(!Total_script.halate_marhaleii || Total_script.halate_zarbeAzad)
            {
                mainCamera.GetComponent<Animator>().enabled=false;
            }
        }
        if(!alaki)
        {
            if(Total_script.halate_marhaleii)//KARIERE
            {
                MAIN_marhaleHA=GameObject.FindGameObjectWithTag("halate_marhaleii").GetComponent<Main_marhaleHA>();
            }
        }
    }
    // Start is called before the first frame update
    public void Start()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        if(!alaki)
        {
           TamashagarHA=GameObject.FindGameObjectWithTag("fans").GetComponent<tamashagarHA>(); 
        }
        
        if(Total_script.halate_marhaleii && !alaki)//KARIERE
        {

            // Flags the last round when one more goal meets the target. For example, tedadGoalZade
            // 2 and minGoal_marhale 3 give 3 >= 3.
            if(Total_script.tedadGoalZade+1>=Total_script.minGoal_marhale)//KARIERE
            {
                Total_script.lastRoundMarhale=true;
            }
            Uzi_motion_marhaleii=GameObject.FindGameObjectWithTag("uzi_action_marhaleii").GetComponent<uzi_motion_marhaleii>();
            // ejaze_actonUzi is cleared before starting avalRand_uzi so it starts once, and only
            // when the zarbeAzad, tamrini and Amoozesh flags are all off.
            if(Uzi_motion_marhaleii.ejaze_actonUzi && !Total_script.halate_zarbeAzad && !Total_script.halate_tamrini  && !Total_script.halet_Amoozesh_Eg)
            {

                Uzi_motion_marhaleii.ejaze_actonUzi=false;
                Uzi_motion_marhaleii.StartCoroutine("avalRand_uzi");
                print("Total_script.halet_Amoozesh_Eg------------------"+Total_script.halet_Amoozesh_Eg);
            }
        }
        

    

        // Each field must be assigned in the inspector and is replaced by the interBall component
        // on the same object. starMarhale reads their vorudBall flags.
        interBall_1=interBall_1.GetComponent<interBall>();
        interBall_2=interBall_2.GetComponent<interBall>();
        interBall_3=interBall_3.GetComponent<interBall>();
        interBall_4=interBall_4.GetComponent<interBall>();
        
        
        
        baghimande_gusheDarvaze2=Total_script.mamuriat[2]%10;
        baghimande_gusheDarvaze3=Total_script.mamuriat[3]%10;

    }

    void OnTriggerEnter(Collider other)
    {
        // Ignored unless total_script.ejzeGoalSHodan is set. The shake and the analytics event run
        // on every qualifying entry, but counting runs only once.
        if(other.tag=="Ball" && Total_script.ejzeGoalSHodan)
        {
            alan_goal_shod=true;
            daghighan_alan_goal_shod=true;

            mainCamera.transform.DOShakePosition(.1f, new Vector3(1f, 1f, 1f), 10,90, false, true);


            // ejaze_afzayeshGoal is never set back to true in this class, so one instance counts a
            // single goal however often the ball re-enters.
            if(ejaze_afzayeshGoal)
            {
                ejaze_afzayeshGoal=false;
                StartCoroutine("delay_after_goal");

                if(Total_script.halate_marhaleii || Total_script.halate_zarbeAzad)
                {
                    StartCoroutine("starMarhale");
                }
                
            }
            

            // Sends a GameAnalytics design event with this fixed id on each qualifying entry.
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("tutorial:step7_startMorabi_2");
        }
    }
    IEnumerator delay_after_goal()
    {
        alan_goal_shod = false;
        // Counters change one second after the entry, not at the moment of contact.
        yield return new WaitForSeconds(1);
        goal_shodan=true;
         Total_script.tedadGoalZade+=1;

        if(Total_script.halate_marhaleii)//KARIERE
        {
            Total_script.txt_tedadGoalZadeMarhale.text=Total_script.tedadGoalZade.ToString();
            if(Uzi_motion_marhaleii.ejaze_actonUzi)
            {
                Uzi_motion_marhaleii.ejaze_actonUzi=false;
                Uzi_motion_marhaleii.StartCoroutine("goalZadan_uzi");
            }

           // In the last round, warningLastTime and every object in off_goalPayani are hidden.
           if(Total_script.lastRoundMarhale)//KARIERE
            {
              MAIN_marhaleHA.warningLastTime.SetActive(false);  
              for(int i=0;i<MAIN_marhaleHA.off_goalPayani.Length;i++)
              {
               MAIN_marhaleHA.off_goalPayani[i].SetActive(false);
              }
              
              
            }
        } 


        //KARIERE
        if(Total_script.halate_marhaleii)//KARIERE
        {
            // Star 1 is shown once, when the goal count first reaches minGoal_marhale;
            // ejazeStarMaleGoalZade guards it.
            if(Total_script.tedadGoalZade>=Total_script.minGoal_marhale && Total_script.ejazeStarMaleGoalZade)
            {
                Total_script.ejazeStarMaleGoalZade=false;
                Total_script.tedadStarDaryafSHode++;

                Total_script.Star1_gamePlay.SetActive(true);
            }
        }

        TamashagarHA.fans_goalShodan=true;
        print("GOAL !!!!");

        // Goals count toward tedadGoal_karbar unless playWithEnemy is set, in which case
        // tedadGoal_ES is used instead. goalzadeKarbar is a saved running total, and
        // PlayerPrefs.GetInt returns 0 for a missing key.
        if(!Total_script.playWithEnemy)
        {
            Total_script.tedadGoal_karbar++;
            PlayerPrefs.SetInt("goalzadeKarbar",PlayerPrefs.GetInt("goalzadeKarbar")+1);
   

            //KARIERE
            if(!Total_script.halate_marhaleii)//KARIERE
            { 
               PlayerPrefs.SetInt("goalNazadHj",0);  

                // While avans is positive, every second goal lowers it by one. For example, with
                // avans 3 and goalBP 1, goalBP becomes 2, is reset to 0, and avans drops to 2.
                if( PlayerPrefs.GetInt("avans")>0)
                {
                PlayerPrefs.SetInt("goalBP",PlayerPrefs.GetInt("goalBP")+1);
                 if(PlayerPrefs.GetInt("goalBP")==2)
                 {
                PlayerPrefs.SetInt("goalBP",0);
                PlayerPrefs.SetInt("avans",PlayerPrefs.GetInt("avans")-1);
                 }
            
                }
            }
        
        
        }

        else if(Total_script.playWithEnemy)
        {
            Total_script.tedadGoal_ES++;
        }
       ///KARIERE
        if(Total_script.penalty_offline)//KARIERE    
        {
            Total_script.tedadGoal_penalty_offline++;
        }
       
        

        
    }

    IEnumerator starMarhale()
    {
        // The 1.5 second wait comes before any vorudBall flag is read, so flags set during that
        // time are included.
        yield return new WaitForSeconds(1.5f);
        //star 2
            if(Total_script.mamuriat[7]>0)
            {
                // A goal counts toward mamuriat[7] only when timeSHootMarhale is under 3. Zeroing
                // mamuriat[7] on completion makes the enclosing positive check fail afterwards, so
                // this completes once.
                if(Total_script.timeSHootMarhale<3f)//KARIERE
                {
                    Total_script.SHootSariiMarhale++;
                    if(Total_script.SHootSariiMarhale>=Total_script.mamuriat[7])
                    {
                        Total_script.mamuriat[7]=0;
                        if(Total_script.mamuriatStar_2=="shootSarii")
                        {
                            Total_script.ma_Star_2_daryaftShod=true;
                            Total_script.Star2_gamePlay.SetActive(true);
                        }
                        else
                        {
                            Total_script.ma_Star_3_daryaftShod=true;
                            Total_script.Star3_gamePlay.SetActive(true);
                        }
                        // The earned-star total is capped at 3.
                        if(Total_script.tedadStarDaryafSHode<3)//KARIERE
                        {
                            Total_script.tedadStarDaryafSHode+=1;  
                        }
                        
                    }
                }
            }


            // After a further 0.1 s, each pattern code adds at most one per goal through its
            // else-if chain. Code 1 needs zone 1, 2 needs zone 2, 3 needs zone 3 without 1, and 4
            // needs zone 4 without 2. Code 5 needs zone 1 or 2, 6 needs neither 1 nor 2, 7 needs
            // zone 2 or 4, and 8 needs zone 1 or 3. Codes 0 and 9 never match.
            yield return new WaitForSeconds(.1f);


            //star 3

            if(baghimande_gusheDarvaze2==1 && interBall_1.vorudBall)
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==2 && interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==3 && interBall_3.vorudBall && !interBall_1.vorudBall)
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==4 && interBall_4.vorudBall && !interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==5 && (interBall_1.vorudBall || interBall_2.vorudBall))
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2 ==6 && !interBall_1.vorudBall && !interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==7 && (interBall_2.vorudBall || interBall_4.vorudBall))
            {
                Total_script.gusheDarvaze2+=1;
            }
            else if(baghimande_gusheDarvaze2==8 && (interBall_1.vorudBall || interBall_3.vorudBall))
            {
                Total_script.gusheDarvaze2+=1;
            }


            // Same pattern table for gusheDarvaze3. Code 8 is written as a nested check but gives
            // the same result.
            if(baghimande_gusheDarvaze3==1 && interBall_1.vorudBall)
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==2 && interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==3 && interBall_3.vorudBall && !interBall_1.vorudBall)
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==4 && interBall_4.vorudBall && !interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==5 && (interBall_1.vorudBall || interBall_2.vorudBall))
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3 ==6 && !interBall_1.vorudBall && !interBall_2.vorudBall)
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==7 && (interBall_2.vorudBall || interBall_4.vorudBall))
            {
                Total_script.gusheDarvaze3+=1;
            }
            else if(baghimande_gusheDarvaze3==8)
            {
                if(interBall_1.vorudBall || interBall_3.vorudBall)
                {
                    Total_script.gusheDarvaze3+=1;
                }
                
            }





            // Completes when the counter reaches the tens part of mamuriat[2]; the > 0 check stops
            // a zero target from passing at once. Setting the counter to -100 and the code to 0
            // keeps it from completing again. Star 2 is shown only when mamuriatStar_2 is
            // gusheDarvaze2, but the earned-star total rises either way.
            if(Total_script.gusheDarvaze2>=Total_script.mamuriat[2]/10 && Total_script.gusheDarvaze2>0 && ejaze_star_gusheDarvaze2)
            {
                ejaze_star_gusheDarvaze2=false;
                Total_script.mamuriat[2]=0;
                baghimande_gusheDarvaze2=0;
                Total_script.gusheDarvaze2=-100;
                if(Total_script.mamuriatStar_2=="gusheDarvaze2")
                {
                    Total_script.ma_Star_2_daryaftShod=true;
                    Total_script.Star2_gamePlay.SetActive(true);
                }
                if(Total_script.tedadStarDaryafSHode<3)//KARIERE
                {
                     Total_script.tedadStarDaryafSHode+=1; 
                }
            }

            // Mirror of the check above for mamuriat[3]. Star 3 is shown only when mamuriatStar_3
            // is gusheDarvaze3.
            if(Total_script.gusheDarvaze3>=Total_script.mamuriat[3]/10 && Total_script.gusheDarvaze3>0 && ejaze_star_gusheDarvaze3)
            {
                ejaze_star_gusheDarvaze3=false;
                Total_script.mamuriat[3]=0;
                baghimande_gusheDarvaze3=0;
                Total_script.gusheDarvaze3=-100;
                if(Total_script.mamuriatStar_3=="gusheDarvaze3")
                {
                    Total_script.ma_Star_3_daryaftShod=true;
                    Total_script.Star3_gamePlay.SetActive(true);
                }
                if(Total_script.tedadStarDaryafSHode<3)//KARIERE
                {
                     Total_script.tedadStarDaryafSHode+=1;
                }
            }  



        // Outside the last round, endRandMarhale is set after timeReloadGoalZadan seconds.
        if(!Total_script.lastRoundMarhale)
        {
            yield return new WaitForSeconds(Total_script.timeReloadGoalZadan);
            Total_script.endRandMarhale=true;
        }

    }

    IEnumerator AnimCamera()
    {//KARIERE
        // Runs the camera Animator for a 1.5 second window starting 0.8 s after the call, then
        // disables it again.
        yield return new WaitForSeconds(.8f);
        mainCamera.GetComponent<Animator>().enabled=true;
        yield return new WaitForSeconds(1.5f);
        mainCamera.GetComponent<Animator>().enabled=false;
    }

}
