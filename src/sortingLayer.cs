using UnityEngine;

/// <summary>
/// Holds a sorting layer name and order; no code here applies them.
/// </summary>
public class sortingLayer : MonoBehaviour {
	
	public string sortingLayerName;
	public int sortingOrder;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
