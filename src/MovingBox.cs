/*
 * Raises the boxes in Boxes one after another, each by movespeed per second until its y reaches
 * maxy.
 */
using UnityEngine;
using System.Collections;

public class MovingBox : MonoBehaviour {
	
 public Vector3 movespeed=Vector3.zero;
 public float maxy=5f; 
 
 public GameObject[] Boxes;
 
    void Start()
    {
        StartCoroutine  ("move_box");
        
        print("box");
        
        maxy=2f;
        
        
        
    }
 
 
    void Update()
    {
    }
    
    IEnumerator  move_box() 
		{
		foreach (GameObject box in Boxes) {
        // The next box starts only when this one's y reaches maxy, which needs a positive
        // movespeed.y.
        while(box.transform.position.y < maxy)
        {
         box.transform.Translate(movespeed.x *Time.deltaTime,
                                  movespeed.y *Time.deltaTime,
                                  movespeed.z *Time.deltaTime);
         
         yield return null;
         }}
		}
}
