/*
 * Once this object is within 8.2 units ahead of the player on z, shows narenjak3D and moves it
 * down and to the left toward n2. When the leftward move ends, it shows enfejar and hides
 * narenjak3D. It destroys itself whenever total_script sets nabudKardaneEnemyHA.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class narenjakE : MonoBehaviour
{
	total_script Total_script;
	Transform   Player;

	public GameObject narenjak3D, n2 , enfejar;
	/// <summary>
	/// Units per second, scaled by Time.deltaTime; the sideways speed is twice the downward speed.
	/// </summary>
	float yspeed = 16f,Xspeed = 32f;
	bool ejaze_transform = true;

	void Start ()
    {
		Total_script = (GameObject.FindGameObjectWithTag ("Total").GetComponent<total_script> ());

      	Player = GameObject.FindGameObjectWithTag ("mplayer").transform;

		enfejar.SetActive (false);

		narenjak3D.SetActive (false);
	}

	void Update ()
    {
      	if (Total_script.nabudKardaneEnemyHA)
        {
           Destroy (gameObject);
        }

     	if (transform.position.z - Player.position.z < 8.2f && ejaze_transform)
     	{
            ejaze_transform = false;

            narenjak3D.SetActive (true);

			StartCoroutine ("movey");

			StartCoroutine ("moveX");
		}
	}

	/// <summary>
	/// Stops on its own when it passes n2's height and does not affect when the explosion shows.
	/// </summary>
	IEnumerator movey()
    {
		if (narenjak3D.transform.position.y > n2.transform.position.y)
		{
			while (narenjak3D.transform.position.y > n2.transform.position.y)
			{
				narenjak3D.transform.position -= new Vector3(0 , yspeed , 0) * Time.deltaTime;

		   		yield return null;
		   	}
		}

	}

	IEnumerator moveX()
    {
		if (narenjak3D.transform.position.x > n2.transform.position.x)
		{		
				while (narenjak3D.transform.position.x > n2.transform.position.x)
				{
			   		narenjak3D.transform.position -= new Vector3(Xspeed , 0 ,0) * Time.deltaTime;

			   		yield return null;
				}

		}

		// Reached at once if narenjak3D already starts at or left of n2.
		enfejar.SetActive (true);

		narenjak3D.SetActive (false);
	}
}
