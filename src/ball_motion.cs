/*
 * Fetches the object's Animator at start, then forces the "ball_motion" state every frame.
 */
using UnityEngine.UI;
using UnityEngine.Networking;
using Random = UnityEngine.Random;
using UnityEngine;
using System;

public class ball_motion : MonoBehaviour {
	public GameObject B;
	public Animator anim;
	void Start() {
		this.anim = GetComponent<Animator>();
	}

	void Update() {
		// Layer -1 searches all layers, and each frame resets playback to normalized time 3.0.
		this.anim.Play("ball_motion", -1, 3.0f);
	}
}
