/*
 * Each of its three methods plays one assigned clip as a one-shot on this object's audio source,
 * at GameController's SoundValue read at call time. Callers reach it through the static instance
 * set in Awake.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	public static Sounds instance;

	public AudioClip Strzal;
	public AudioClip Gol;
	public AudioClip Bu;

	void Awake () {
		instance = this;
	}

	public void PlayStrzalSound () {
		audio.PlayOneShot(Strzal, GameController.instance.SoundValue);
	}

	/// <summary>
	/// The goal sound also starts the crowd's cheer.
	/// </summary>
	public void PlayGolSound () {
		audio.PlayOneShot(Gol, GameController.instance.SoundValue);
		KibiceAnimation.instance.GolaAnimation();
	}

	public void PlayBuSound () {
		audio.PlayOneShot(Bu, GameController.instance.SoundValue);
	}
}
