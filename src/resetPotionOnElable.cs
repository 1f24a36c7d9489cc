/*
 * Puts the object back where it stood at Start each time it is enabled again.
 */
using UnityEngine;

public class resetPotionOnElable : MonoBehaviour {

	Vector3 startPosition;
	
	bool ejazeReset;
	
	void Start () {
	
	startPosition=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
		ejazeReset=true;
		
	}
	
	void resetPotionOn () {
		
		
		transform.position=new Vector3(startPosition.x,startPosition.y,startPosition.z);
		
	
	}
	
	void OnEnable () {
		
		// ejazeReset is false on the first OnEnable, which runs before Start.
		if(ejazeReset)
		{
		
		resetPotionOn();
		
		}
	}
	
	
	
}
