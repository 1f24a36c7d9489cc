/*
 * Places a star at one of three spawn points, keeping its own height, and, when moteharrek is set,
 * moves it across between left_point and right_point. A Ball-tagged collider collects it at once,
 * with no goal condition. Collection hides star3D_texture, shows particle, raises
 * shekarStarMarhale and starINgameplay_chalesh on total_script, and checks the mamuriat[5] target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class star3D_inGame : MonoBehaviour
{
    total_script Total_script;
  
    bool bakhord_be_Star3D;
    /// <summary>
    /// When false, the star keeps its scene position and never moves.
    /// </summary>
    public bool moteharrek=true;
    bool harkat_x=true;
    public float speed_LeftRight=0.7f;

    public GameObject left_point,right_point;
    public GameObject star3D_texture;
    public GameObject place1,place2,place3;
    bool ejaze_LeftRight=true;
    bool ejaze_efzayesheStar=true;
    public GameObject particle;

    public void Start()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        if(moteharrek)
        {
            int place_random=Random.Range(0,3);
            if(place_random==0)
            {
                transform.position=new Vector3(place1.transform.position.x,
                                                transform.position.y,
                                                place1.transform.position.z);
            }
            else if(place_random==1)
            {
                transform.position=new Vector3(place2.transform.position.x,
                                                transform.position.y,
                                                place2.transform.position.z);
            }
            else if(place_random==2)
            {
                transform.position=new Vector3(place3.transform.position.x,
                                                transform.position.y,
                                                place3.transform.position.z);
            }
        }


        if(moteharrek)
        {
            // move_x is started only here, so a single sweep runs. The star goes right to
            // right_point if it starts left of it, otherwise left until x falls below left_point,
            // and then it stays put.
            StartCoroutine("move_x");
        }

    }
    
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        // bakhord_be_Star3D makes collection happen once, even if the ball touches the trigger
        // again.
        if(other.tag=="Ball" && !bakhord_be_Star3D)
        {
            print("star gameplay gerefte shod");
            bakhord_be_Star3D=true;
            ejaze_LeftRight=false;
            harkat_x=false;
            star3D_texture.SetActive(false);
            particle.SetActive(true);
            Total_script.shekarStarMarhale++;
            Total_script.starINgameplay_chalesh++;
            // Once shekarStarMarhale reaches mamuriat[5], the target is zeroed. Star 2 is shown
            // when mamuriatStar_2 is ShekarSetare, otherwise star 3, and the earned-star total is
            // capped at 3. This check has no halate_marhaleii condition.
            if(Total_script.shekarStarMarhale>=Total_script.mamuriat[5])
            {
                
                Total_script.mamuriat[5]=0;
                if(Total_script.mamuriatStar_2=="ShekarSetare")
                {
                    Total_script.ma_Star_2_daryaftShod=true;
                    Total_script.Star2_gamePlay.SetActive(true);
                }
                else
                {//KARIERE
                    Total_script.ma_Star_3_daryaftShod=true;
                    Total_script.Star3_gamePlay.SetActive(true);
                }
                if(Total_script.tedadStarDaryafSHode<3)  //KARIERE
                {
                    Total_script.tedadStarDaryafSHode++;
                }
                
            }
        } 
    }

    IEnumerator move_x()
    {
        if(harkat_x)
        {
            if(transform.position.x<right_point.transform.position.x)
            {
                harkat_x=false;
                while(transform.position.x<right_point.transform.position.x && ejaze_LeftRight)
                {
                // Subtracting a negative x moves right at speed_LeftRight units per second. With
                // the default 0.7, that is about 0.014 units at 0.02 s per frame.
                transform.position-=new Vector3(-speed_LeftRight,0f,0f)*Time.deltaTime;
                yield return null;
                }
                harkat_x=true;
            }
            else if(transform.position.x>=right_point.transform.position.x)
            {
                harkat_x=false;
                while(transform.position.x>=left_point.transform.position.x && ejaze_LeftRight)
                {
                    transform.position-=new Vector3(speed_LeftRight,0f,0f)*Time.deltaTime;
                    yield return null;
                }
                harkat_x=true;
            }
        }




        
    }

}
