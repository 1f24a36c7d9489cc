/*
 * Hides three objects at Start and then shows them one by one, 0.7, 1.3 and 4.3 seconds of scaled
 * time after Start.
 */
using UnityEngine;
using System.Collections;

public class ejra_mohtaayeSandugh : MonoBehaviour {

public GameObject animSpainSandugh;
public GameObject animKartHa;
public GameObject btn_edame;
 void Start () {
		
		
		
		
		
		animSpainSandugh.SetActive(false);
		animKartHa.SetActive(false);
		btn_edame.SetActive(false);
		
		
		StartCoroutine("ejra");
		
		}
		
		
		
		IEnumerator ejra() 
		{
		
		// Each wait counts from the end of the previous one.
		yield return new WaitForSeconds(0.7f);
		
		animSpainSandugh.SetActive(true);
		
		yield return new WaitForSeconds(0.6f);
		
		animKartHa.SetActive(true);
		
		yield return new WaitForSeconds(3f);
		
		btn_edame.SetActive(true);
		
		
		
		}
		
}
