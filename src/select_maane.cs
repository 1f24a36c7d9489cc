/*
 * Activates one obstacle variant from maane at start. In level mode, its index is drawn from a
 * range set by the first threshold above Total_script.level; otherwise it uses index 0.
 */
using UnityEngine;

public class select_maane : MonoBehaviour
{
    int[] marhaleBazi_forMaavane = new int[]{ 10, 20, 40, 80, 150, 200, 25000};
    int[] maxKindMaane = new int[]{ 1, 2, 3, 4, 5, 6, 7};

    bool ejaze_maxKindMaane = true;

    total_script Total_script;

    int KindMaane;
	int mg;

	public GameObject[] maane;

    void Start()
    {
		Total_script = GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>();

		if(Total_script.halate_marhaleii)
		{
            while(ejaze_maxKindMaane)
            {
			    if(Total_script.level< marhaleBazi_forMaavane[mg])
			    {
				    // The integer upper bound is exclusive, and negative draws are clamped to 0
				    // below, which biases the pick toward index 0. For example, level 15 passes
				    // threshold 10 and matches 20, so the draw is from -4..1 and gives 0 five
				    // times in six.
				    KindMaane = Random.Range(-4 ,maxKindMaane[mg]);

                    ejaze_maxKindMaane = false;
                }
				mg=mg+1;
            }

            if (KindMaane < 0)
            {
                KindMaane = 0;
            }

            maane[KindMaane].SetActive(true);

			
		}

		else
		{
			maane[0].SetActive(true);
		}
    }
}
