/*
 * Animates the crowd by swapping the shared material of each listed renderer through the Frames
 * list, one frame every FrameDelay seconds. GolaAnimation temporarily speeds the cycle up by
 * shrinking FrameDelay, then eases it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KibiceAnimation : MonoBehaviour {

	public static KibiceAnimation instance;

	public List<Renderer> Publicznosc;
	public List<Material> Frames;
	public float FrameDelay;
	private float StartingFrameDelay;

	private int frame = 0;
	private float timer;

	// Use this for initialization
	void Start () {
		instance = this;
		StartingFrameDelay = FrameDelay;
		timer = Time.time;
	}

	public void GolaAnimation(){
		StartCoroutine(GoalAnimationCoroutine());
	}

	IEnumerator GoalAnimationCoroutine () {
		// With a starting delay of 0.2, the delay drops by 0.002 each frame until it falls below
		// 0.05, about 75 frames. It then climbs back past 0.2 and is reset exactly.
		while(FrameDelay >= StartingFrameDelay/4) {
			FrameDelay -= StartingFrameDelay/100;
			yield return 0;
		}

		while(FrameDelay <= StartingFrameDelay) {
			FrameDelay += StartingFrameDelay/100;
			yield return 0;
		}

		FrameDelay = StartingFrameDelay;
	}
	void NextFrame(){
		this.frame++;
		timer = Time.time;
		// The index wraps with the modulo, so Frames must not be empty. Renderers that are off
		// screen keep their old frame.
		this.frame = this.frame % this.Frames.Count;
		foreach (Renderer rend in Publicznosc) { if(rend.isVisible) rend.sharedMaterial = this.Frames[this.frame]; }
	}

	// Update is called once per frame
	void Update () {
		if( timer + FrameDelay < Time.time ) this.NextFrame();
	}
}
