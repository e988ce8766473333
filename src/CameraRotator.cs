/*
 * Drives a camera rig: the ball always spins, the rig turns about world up while idle, and
 * AnimationStart snapshots the camera and ball poses, after which FixedUpdate eases the camera
 * toward AnimationPoint1, then AnimationPoint2, and hides both at four seconds.
 * BackToStartPosition restores the snapshots and reactivates them.
 */
using UnityEngine;

public class CameraRotator : MonoBehaviour {
	
	public static CameraRotator instance;

	public float RotatePerSecond;
	public Transform Camera;
	public Transform Ball;
	public Transform AnimationPoint0;
	public Transform AnimationPoint0Ball;
	public Transform AnimationPoint1;
	public Transform AnimationPoint2;
	
	private Quaternion localRotation;
	private Vector3 localPosition;
	
	private float StartTime = 0;
	
	public bool Animate = false;
	
	void Start () 
	{
		localPosition = Camera.localPosition;
		localRotation = Camera.localRotation;
		instance = this;
	}
	
	public void AnimationStart( )
	{
		// These clones of AnimationPoint1 serve only as pose snapshots, so BackToStartPosition
		// needs AnimationStart to have run first.
		AnimationPoint0 = Instantiate( AnimationPoint1, Camera.transform.position, Camera.transform.rotation ) as Transform;
		AnimationPoint0Ball = Instantiate( AnimationPoint1, Ball.transform.position, Ball.transform.rotation ) as Transform; 
		StartTime = Time.time;
		Animate = true;
	}
	
	public void BackToStartPosition( )
	{
		Camera.transform.position = AnimationPoint0.position;
		Camera.transform.rotation = AnimationPoint0.rotation;
		
		Ball.transform.position = AnimationPoint0Ball.position;
		Ball.transform.rotation = AnimationPoint0Ball.rotation;
		
		Camera.gameObject.active = true;
		Ball.gameObject.SetActiveRecursively( true );
	}
	
	public void Update()
	{
		if ( Input.GetMouseButton( 0 ) )
		{
			// Each frame the button is held adds five seconds to elapsed time, so one held frame
			// at 1 second gives 6, capped to 4, which ends the animation on the next fixed step.
			StartTime = StartTime - 5;  
		}
	}
	
	public void FixedUpdate ()
	{		
		Ball.RotateAround( Vector3.up, 2f * Time.deltaTime );
		
		if ( !Animate )
		{
			 transform.RotateAround( Vector3.up, RotatePerSecond * Time.deltaTime );
		}else{
			// Mathf.Min caps elapsed time at 4, so the exact equality below holds on the first
			// step past four seconds.
			float time = Mathf.Min( (Time.time - StartTime), 4 );
			
			if ( time <= 1.5f ){
				Camera.transform.position = Vector3.Lerp( Camera.transform.position , AnimationPoint1.position, Time.deltaTime * 1.5f );
				Camera.transform.rotation = Quaternion.Lerp( Camera.transform.rotation, AnimationPoint1.rotation, Time.deltaTime * 1.5f );
			} else if ( time < 4 ) {
				Camera.transform.position = Vector3.Lerp( Camera.transform.position , AnimationPoint2.position, Time.deltaTime * 1.5f );
				Camera.transform.rotation = Quaternion.Lerp( Camera.transform.rotation, AnimationPoint2.rotation, Time.deltaTime * 1.5f );
			} else if ( time ==  4 )
			{
				// time - 1 is 3 here and Lerp clamps it to 1, so the camera snaps to
				// AnimationPoint2 before being hidden.
				Camera.transform.position = Vector3.Lerp( AnimationPoint1.position , AnimationPoint2.position, time - 1 );
				Camera.transform.rotation = Quaternion.Lerp( AnimationPoint1.rotation, AnimationPoint2.rotation, time - 1 );
				Ball.gameObject.SetActiveRecursively( false );
				Camera.gameObject.active = false;
				Animate = false;
			}
			
		}

	}
}
