/*
 * Adds up bonus seconds and, half a second after the last addition, spawns a fading "+N SEC"
 * popup, except in Classic and Practice games, where the total is simply reset. Separately, it
 * spawns a goal-points popup at the ball's height and keeps it hidden for 0.2 s. After that delay
 * it is shown only if no target hit was flagged. Both popups fade in FixedUpdate, and the goal
 * popup drifts upward in Update.
 */
using UnityEngine;

public class AdditionalSecondShow : MonoBehaviour {
	public static AdditionalSecondShow instance;
	public Transform SecondsPrefab;
	private GameObject pointsObject;
	private float firstHitTime=0;
	public Transform goalPrefab;
	public Transform goalPoints;
	public Color secColor;
	public bool targetHitted=false;

	

	float seconds=0;
	// Use this for initialization
	void Start () {
		instance=this;
	}
	
	/// <summary>
	/// Each call restarts the half-second wait in Update, so quick hits are summed; for example,
	/// adding 2 and then 3 within 0.5 s shows "+5 SEC".
	/// </summary>
	public void AddSeconds(float seconds){
		firstHitTime=Time.time;
		this.seconds+=seconds;
		
	}

	
	public void ShowSeconds(){
		switch(ModeController.instance.gameType){
			case(GameType.Classic):
			case(GameType.Practice):
			RestartSeconds();
			break;
		default:
		// Only one seconds popup exists at a time, so a new one replaces the old.
		if(pointsObject!=null){
			Destroy(pointsObject);
		}

		
		Transform pointsTransform = Instantiate(SecondsPrefab,transform.position,transform.rotation) as Transform;
		SpriteText pointsText = pointsTransform.GetComponent<SpriteText>();
		pointsText.SetFont(TextController.instance.FontDictionary[MyFont.SoccerPoints].asset,TextController.instance.FontDictionary[MyFont.SoccerPoints].material);
		pointsText.Text = "+"+seconds+" SEC";
		pointsObject = pointsTransform.gameObject;
		
		pointsObject.renderer.material.color = secColor;
		RestartSeconds();
		break;
		}

	}



	public void ShowGoalPoints(){
		if(goalPoints!=null){
			Destroy(goalPoints.gameObject);
		}
		goalPoints = Instantiate(goalPrefab) as Transform;
		goalPoints.transform.position = new Vector3(-30,KickBall.instance.ball.position.y,KickBall.instance.ball.position.z);
		goalPoints.gameObject.SetActiveRecursively(false);
		// The 0.2 s delay gives TargetHitted a chance to be called before the popup is revealed.
		Invoke("CheckForTagetHit",0.2f);

	}
	public void CheckForTagetHit(){
		if(targetHitted==false){
			goalPoints.gameObject.SetActiveRecursively(true);
		}else{
			if(goalPoints!=null){
				Destroy(goalPoints.gameObject);
			}
		}
	}

	public void TargetHitted(){
		targetHitted=true;
	}
	public void TargetHittedClear(){
		targetHitted=false;
	}
	public void RestartSeconds(){
		seconds=0;
		
	}
	
	public void FixedUpdate(){
		if(pointsObject!=null){
			Color tempColor = pointsObject.renderer.material.color;
			// At 0.0075 per fixed step, an alpha of 1 reaches 0 after about 133 steps, while the
			// goal popup's 0.01 takes 100 steps.
			tempColor.a-=0.0075f;
			pointsObject.renderer.material.color = tempColor;
		}
		if(goalPoints!=null){
			Color tempColor = goalPoints.renderer.material.color;
			tempColor.a-=0.01f;
			goalPoints.renderer.material.color = tempColor;
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if(seconds > 0 && (firstHitTime + 0.5f < Time.time)){
			ShowSeconds();
		}
		if(goalPoints!=null){
			goalPoints.transform.position+=new Vector3(0,1*Time.deltaTime,0);
		}
	}
	
	
}
