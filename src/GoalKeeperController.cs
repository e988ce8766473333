/*
 * Drives the goalkeeper's animations. Defend chooses a dive or hand movement from the shot's
 * sideways direction, and the Restart overloads show or hide the keeper and place it for a stage.
 * Update starts a random idle clip whenever nothing is playing.
 */
using UnityEngine;
using System;

public class GoalKeeperController : MonoBehaviour {

	public static GoalKeeperController instance;
	public Transform goalKeeper;
	
	void Start () {
		instance = this;
        
		// The two diving clips play at 1.33 times normal speed.
		goalKeeper.animation["rzutLewo1"].speed = 1.33f;
		goalKeeper.animation["rzutPrawo1"].speed = 1.33f;
    }
    /// <summary>
    /// Picks a reaction from shootDirection.x, with thresholds of 0.05 and 0.1 divided by
    /// GoalkeeperReactionModifier, so a larger modifier makes the keeper react to smaller angles.
    /// The ranges overlap, and a later CrossFade call replaces an earlier one. With modifier 1, x =
    /// 0.07 gives rekaLewo, x = -0.2 gives rzutPrawo1, and x = 0.02 first selects rekaPrawo and
    /// then rekaGora. Does nothing while the keeper is inactive.
    /// </summary>
    public void Defend(Vector3 shootDirection)
    {

        if (goalKeeper.gameObject.active)
        {
            if (shootDirection.x <= 0.1f /KickBall.instance.GoalkeeperReactionModifier && shootDirection.x >= 0.05f / KickBall.instance.GoalkeeperReactionModifier )
            {
                goalKeeper.animation.CrossFade("rekaLewo");
            }
            if (shootDirection.x >= -0.1f /KickBall.instance.GoalkeeperReactionModifier && shootDirection.x <= 0.05f / KickBall.instance.GoalkeeperReactionModifier)
            {
                goalKeeper.animation.CrossFade("rekaPrawo");
            }
            if (shootDirection.x > 0.1f /KickBall.instance.GoalkeeperReactionModifier)
            {
                goalKeeper.animation.CrossFade("rzutLewo1");
            }
            if (shootDirection.x < -0.1f / KickBall.instance.GoalkeeperReactionModifier)
            {
                goalKeeper.animation.CrossFade("rzutPrawo1");
            }
            if (Mathf.Abs(shootDirection.x) < 0.05f / KickBall.instance.GoalkeeperReactionModifier)
            {  
                goalKeeper.animation.CrossFade("rekaGora");
            }
        }

    }
	/// <summary>
	/// Shows the keeper only on stages that have one and moves it to the stage's keeper position.
	/// </summary>
	public void Restart(Stage stage)
	{
		if (stage.GoalKeeper)
			goalKeeper.gameObject.SetActiveRecursively(true);
		else
			goalKeeper.gameObject.SetActiveRecursively(false);		

		goalKeeper.transform.position = stage.GoalKeeperPosition.position;
		goalKeeper.transform.rotation = stage.GoalKeeperPosition.rotation;
	}



    public void Restart(bool enabled)
    {
        if (enabled)
            goalKeeper.gameObject.SetActiveRecursively(true);
        else
            goalKeeper.gameObject.SetActiveRecursively(false);
        
    }


	/// <summary>
	/// Checks every 40th frame. The counter is reset so it never grows without bound.
	/// </summary>
	int frameCount = 0;
	void Update () {
        
		frameCount++;
		if(frameCount%40 == 0)
		{
			frameCount = 0;
			if(!goalKeeper.animation.isPlaying)
				goalKeeper.animation.Play("idle"+UnityEngine.Random.Range(1,4).ToString());		
		}
		
	}
}
