using UnityEngine;

/// <summary>
/// Copies playWithEnemy into a public field every frame, so it lags the source by up to one frame.
/// </summary>
public class swichTotalEnemy : MonoBehaviour
{

    total_script Total_script;
    public bool play_withEnemy;
    // Start is called before the first frame update
    void Start()
    {
        Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Total_script.playWithEnemy)
        {
            play_withEnemy=true;
        }
        else
        {
            play_withEnemy=false;
        }
    }
}
