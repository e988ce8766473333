using UnityEngine;

public class Target : MonoBehaviour {

	public float MoveDistance = 1.5f;
	public float MoveSpeed = 2;

	private bool move = false;
	private float moveStartTime;
	private Vector3 startPosition;

	/// <summary>
	/// Makes the target sway sideways, along z, around the spot it stands on now.
	/// </summary>
	public void StartMove () {
		move = true;
		moveStartTime = Time.time;
		startPosition = transform.position;
	}

	void Update () {
		if (move)
			transform.position = startPosition + new Vector3(0, 0, Mathf.Sin((Time.time - moveStartTime) * MoveSpeed) * MoveDistance);
	}

	/// <summary>
	/// Only the ball (layer 22) hits a target: 20 points and 3 seconds, the tutorial's next
	/// buttons, then the target is gone.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer != 22)
			return;
		AdditionalSecondShow.instance.TargetHitted();
		UI.instance.AddPoints(20);
		AdditionalSecondShow.instance.AddSeconds(3);
		TimerController.instance.AddSeconds(3);
		KickBall.instance.ShowNextButton12Delay();
		KickBall.instance.ShowNextButton15Delay();
		KickBall.instance.ShowNextButton25Delay();
		KickBall.instance.target.Remove(transform);
		Destroy(gameObject);
	}
}
