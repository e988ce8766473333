/*
 * Each frame, unless BlockInput has set the blocked flag, the mouse ray from every listed camera
 * is tested against only its nearest collider when ReadType is OnlyFirstHit, or against every
 * collider along it otherwise. ButtonOver is sent only when DetectEvents is PressedAndOver.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Casts the pointer from each input camera and passes presses to the Buttons it hits.
/// </summary>
public class ButtonManager : MonoBehaviour {

	public static ButtonManager instace;

	public List<Camera> InputCameras;
	public DetectEvents detectEvents;
	public ReadType readType;

	private bool blocked = false;

	void Awake () {
		instace = this;
	}

	public void BlockInput () {
		blocked = true;
	}

	public void BlockInputEnd () {
		blocked = false;
	}

	void Update () {
		if (blocked)
			return;
		foreach (Camera cam in InputCameras) {
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			if (readType == ReadType.OnlyFirstHit) {
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
					SendEvents(hit.collider, cam);
			} else {
				foreach (RaycastHit hit in Physics.RaycastAll(ray))
					SendEvents(hit.collider, cam);
			}
		}
	}

	void SendEvents (Collider hitCollider, Camera cam) {
		Button button = hitCollider.GetComponent<Button>();
		if (button == null)
			return;
		if (Input.GetMouseButtonDown(0))
			button.ButtonPressedStart(cam);
		// On the frame the button goes down, GetMouseButton is also true, so ButtonPressedStart
		// and ButtonPressed both fire.
		if (Input.GetMouseButton(0))
			button.ButtonPressed(cam);
		else if (detectEvents == DetectEvents.PressedAndOver)
			button.ButtonOver(cam);
	}
}
