/*
 * Moves this object's Canvas above the highest sortingOrder recorded in total_script and records
 * its own order there.
 */
using UnityEngine;

public class setLayer_start : MonoBehaviour
{
    private total_script Total_script;
    private int numberSortingOrder = 4;

    // Use this for initialization
    void Start()
    {
        Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

        setSortingOver();
    }

    public void setSortingOver()
    {
        numberSortingOrder = gameObject.GetComponent<Canvas>().sortingOrder;

        // For example, a canvas at 4 with the max at 10 becomes 11 and the max becomes 11. A
        // canvas at 15 keeps 15 and the max becomes 15.
        if (numberSortingOrder < Total_script.maxActiveSortingOrder)
        {
            numberSortingOrder = Total_script.maxActiveSortingOrder + 1;

            gameObject.GetComponent<Canvas>().sortingOrder = numberSortingOrder;
        }

        Total_script.maxActiveSortingOrder = numberSortingOrder;
    }
}
