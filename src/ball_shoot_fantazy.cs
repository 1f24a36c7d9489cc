using UnityEngine;
/// <summary>
/// Holds sprite references only; it has no behaviour.
/// </summary>
public class ball_shoot_fantazy : MonoBehaviour {
	public GameObject ball_bargardoon1;
	public GameObject ball_bargardoon2;
	public GameObject ball_bargardoon3;

	public GameObject ball_acrobat1;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {


	}
}
