/*
 * Eases a board between the visible and hidden local positions set on RateThisApp, keeping its own
 * z; SlideIn and SlideOut pick the target and Update moves toward it every frame.
 */
using UnityEngine;

public class BoardsSlider : MonoBehaviour
{

	private Transform trans;
	
	private bool slideIn = false;
	private bool slideOut = false;
	
	private Vector3 inPos;
	private Vector3 outPos;
	
	void Start()
	{
		trans = transform;
		
		inPos = new Vector3(RateThisApp.Instance.visibleLocalPosition.x, RateThisApp.Instance.visibleLocalPosition.y, trans.localPosition.z);
		outPos = new Vector3(RateThisApp.Instance.invisibleLocalPosition.x, RateThisApp.Instance.invisibleLocalPosition.y, trans.localPosition.z);
	}
	
	void Update()
	{
		if(slideIn)
		{
			// Covers a quarter of the remaining gap each frame, so 8 units away becomes 6, then
			// 4.5, and the speed follows the frame rate.
			trans.localPosition = Vector3.Lerp(trans.localPosition, inPos, 0.25f);
		}
		
		if(slideOut)
		{
			trans.localPosition = Vector3.Lerp(trans.localPosition, outPos, 0.25f);
		}

	}
	
	public void SlideIn()
	{
		slideOut = false;
		slideIn = true;
	}
	
	public void SlideOut()
	{
		slideIn = false;
		slideOut = true;
	}
}
