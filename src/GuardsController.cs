/*
 * Spawns and animates the row of goal guards for each shot. Restart destroys the previous guards
 * and lines up a new row across the shooting camera's view. It can also add extra guards at
 * level-defined spots, with some skipped for particular targets. Update keeps each guard cycling
 * random idle clips, and Deffend starts a delayed jump on every guard once the ball's DistanceUP
 * passes a threshold. Start must run before Restart, because it creates the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuardsController : MonoBehaviour {


	public static GuardsController instance;
	private List<Transform> Guards;

	public Transform GuardPrefab;

	void Start(){
		instance = this;
		Guards = new List<Transform>();
	}

	public void Restart(int GuardsAmount, Transform guardsPosition, int[] emptySpaces, int target){

		foreach (Transform t in Guards){
			Destroy(t.gameObject);
		}
		Guards.Clear();

		// The spacing step is 0.4 units against the camera's right vector. The integer half-count
		// centres the row on guardsPosition: 3 guards sit at −1, 0 and +1 steps, and 4 guards at
		// −2, −1, 0 and +1 steps.
		Vector3 startWithOffset =  -KickBall.instance.ShootCamera.transform.right / 2.5f;
		Vector3 StartPosition = guardsPosition.position - startWithOffset * (GuardsAmount/2);

		for (int i=0; i<GuardsAmount; i++){

			Guards.Add(Instantiate(GuardPrefab, StartPosition + startWithOffset*i, Quaternion.identity) as Transform);
			Guards[Guards.Count-1].parent = guardsPosition;
			Guards[Guards.Count-1].localRotation = Quaternion.identity;

			// Called straight away so the new guard starts an idle clip in this frame instead of
			// standing unanimated until the next Update.
			Update();
		}

		foreach (int additional in emptySpaces){
			// Extra spots 0–1 are left empty for targets 6, 10 and 11, and spots 2–3 for targets
			// 13, 9 and 14. Other spots are used for every target.
			if ((additional==0 || additional==1) && (target == 6 || target == 10 || target == 11)) { continue;}		
			if ((additional==2 || additional==3) && (target == 13 || target == 9 || target == 14)) { continue;}

			{
				Guards.Add(Instantiate(GuardPrefab, LevelDefinitions.instance.additionalGuardsPositions[additional].position, Quaternion.identity) as Transform);
				Guards[Guards.Count-1].parent = guardsPosition;
				Guards[Guards.Count-1].localRotation = Quaternion.identity;
								Update();

			}
		}
	}

	public void Deffend(){
		foreach (Transform t in Guards){
			// The height check is made once per guard. Below 0.15 no guard jumps.
			if (KickBall.instance.DistanceUP > 0.15f){
				StartCoroutine("PlayAnim", t.animation);
			}
		}
	}

	public IEnumerator PlayAnim(Animation anim){
		yield return new WaitForSeconds(Random.Range(0f,0.3f));
		// The guard may have been destroyed by Restart during the random 0–0.3 s wait, so the
		// animation is checked first.
		if (anim!=null){
			anim.CrossFade("jump");
		}
	}

	void Update(){
		foreach (Transform t in Guards){
			if (!t.animation.isPlaying){
				// The integer Random.Range excludes its upper bound, so the clip is idle1, idle2
				// or idle3. The speed is a float between 0.75 and 1.25.
				int anim = Random.Range(1,4); // returns range 1...3
				t.animation.Play("idle"+anim);
				t.animation["idle"+anim].speed = Random.Range(0.75f, 1.25f);

			}
		}
	}

}
