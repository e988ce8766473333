/*
 * Gives a button touch feedback: TouchDown and TouchUp restart one named coroutine that either
 * darkens and restores a material or shrinks and regrows the scale, depending on type.
 */
using UnityEngine;
using System.Collections;

public class GuiButton : MonoBehaviour {
	
	
	public TypeOfAction type;
	
	private Material	touchDownMat;
	private Material	touchUpMat;
	private Material	origMat;
	private Renderer   rend;
	

	private Transform	trans;
	
	private Vector3		origScale;
	
	void Awake()
	{
		// These are assigned as shared materials and recoloured, so every renderer using them
		// changes color too.
		touchDownMat = Resources.Load("Materials/TouchDown") as Material;
		touchUpMat = Resources.Load("Materials/TouchUp") as Material;
		rend = renderer;
		trans = transform;
		origMat = rend.sharedMaterial;
		origScale = trans.localScale;
	}
	
	public void TouchDown()
	{
		if(type == TypeOfAction.ColorChange)
		{
			// Stopping by name before starting keeps a touch-down and a touch-up animation from
			// running at once on the same material.
			StopCoroutine("ColorChange");
			StartCoroutine("ColorChange", false);
		}
		else if(type == TypeOfAction.Scale)
		{
			StopCoroutine("Scale");
			StartCoroutine("Scale", false);
		}
	}
	
	public void TouchUp()
	{
		if(type == TypeOfAction.ColorChange)
		{
			StopCoroutine("ColorChange");
			StartCoroutine("ColorChange", true);
		}
		else if(type == TypeOfAction.Scale)
		{
			StopCoroutine("Scale");
			StartCoroutine("Scale", true);
		}
	}
	
	private    IEnumerator     ColorChange ( bool touchUp ) {
		float div = 1;
		
		if(touchUp)
		{
			rend.sharedMaterial = touchUpMat;
			div = -1;
		}
		else
		{
			// Touch down resets the material to white and steps each channel down by 0.2: 1, 0.8,
			// about 0.6, stopping once red is at most 0.75 and handing that color to touchUpMat.
			Color myColor = touchDownMat.color;
			myColor.r = 1;
			myColor.g = 1;
			myColor.b = 1;
			touchDownMat.color = myColor;
			rend.sharedMaterial = touchDownMat;
		}
		
		Color changeColor = rend.sharedMaterial.color;
		
		while(true)
		{
			changeColor.r -= div * 0.2f;
			changeColor.g -= div * 0.2f;
			changeColor.b -= div * 0.2f;
			
			rend.sharedMaterial.color = changeColor;				

			yield return new WaitForSeconds(0.033f); // means framerate 30

			// Touch up starts from touchUpMat's darkened color and steps back up until red reaches
			// 1, then restores the original material.
			if(touchUp)
			{
				if(changeColor.r >= 1)
				{
					rend.sharedMaterial = origMat;
					break;	
				}
			}
			else if(changeColor.r <= 0.75f)
			{
				touchUpMat.color = changeColor;
				break;
			}
		}
	}
	
	private    IEnumerator     Scale ( bool touchUp ) 
	{
		Vector3 scaleTo = origScale;
		
		if(!touchUp)
			scaleTo = new Vector3(origScale.x * 0.75f, origScale.y * 0.75f, 1);
		else
			scaleTo = origScale;
		
		while(true)
		{
			// Touch down aims at 75 percent scale with z set to 1 and stops once x is at most 80
			// percent of the original.
			trans.localScale = Vector3.Lerp(trans.localScale, scaleTo, 12 * Time.smoothDeltaTime);
			
			yield return new WaitForSeconds(0.033f); // means framerate 30
			
			if(touchUp)
			{
				if(trans.localScale.x >= scaleTo.x)
				{
					break;
				}
			}
			else if(trans.localScale.x <= origScale.x * 0.80f)
			{
				break;
			}
		}

	}
	
	public enum TypeOfAction
	{
		ColorChange,
		Scale
	}
}
