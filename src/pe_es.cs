using UnityEngine;

public class pe_es : MonoBehaviour
{
    public void set_difficulty_shootESI()
    {
        total_script Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();
        // The opponent's shot follows the outcome result_khushe chose: its aim time in shootHaa[0],
        // and in shootHaa[13] whether it passes the goal line (1, a goal) or not (0, a miss or the post).
        Total_script.shootHaa[0] = Random.Range(1, 4);
        if (Total_script.amalkardEnemy == 3)
        {
            Total_script.shootHaa[13] = 1f;
        }
        else
        {
            Total_script.shootHaa[13] = 0f;
        }
    }
}
