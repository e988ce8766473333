/*
 * Turns screen touches into button events: Update polls Input.touches, plus the left mouse button
 * in the editor when emulateMouse is set, and raycasts from the main camera. When the chosen hit
 * is on allowedLayer it maps the finger id to that collider, claims one of ten TouchInfo slots and
 * calls OnTouchDown on its ButtonObserver. On release the mapping gives back the collider,
 * OnTouchUp fires with the slot, and slot and mapping are freed, so the up event reaches the
 * pressed button even if the finger moved off it.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("ButtonCreator/TouchObserver")]
public class TouchObserver : MonoBehaviour 
{
	static TouchObserver instance;
	
	public bool emulateMouse = false;
	
    private int allowedLayer;
	
    private Camera mainCamera;
    private RaycastHit[] rayHits;
	
    private Ray ray = new Ray();
    /// <summary>
    /// Maps a finger id, or a mouse button number, to the collider it pressed, until release.
    /// </summary>
    private Dictionary<int, Collider> connectedColliders = new Dictionary<int, Collider>();
    private TouchInfo[] touches = new TouchInfo[10];
	
	public static TouchObserver Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (TouchObserver) FindObjectOfType(typeof(TouchObserver));
				
				if (instance == null)
				{
					Debug.LogError("[TouchObserver] not found.");
	                return null;
				}
			}
			return instance;
		}
	}
	
	public int AllowedLayer
	{
		get
		{
			return allowedLayer;
		}
	}
	
    void Awake() {
	
        mainCamera = Camera.main;
		// emulateMouse only stays true when running in the editor.
		emulateMouse &= Application.isEditor;
		

		// The int Random.Range excludes its maximum, so the layer is one of 24 to 31;
		// ButtonObserver copies it in its Start.
		allowedLayer = Random.Range(24,32);

        for(int i = 0; i < 10; i++) {
            touches[i] = new TouchInfo(i);
        }
    }
	
    void Update() {
		
        foreach (Touch touch in Input.touches) {
            if (touch.phase == TouchPhase.Began) {
                SendTouchSignals(touch);
            }
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
                TouchFinished(touch);
            }
        }
		if(emulateMouse)
		{
			if(Input.GetMouseButtonDown(0))
				SendTouchSignals(Input.mousePosition, 0);
			if(Input.GetMouseButtonUp(0))
				TouchFinished(Input.mousePosition, 0);
		}
    }
	
    void SendTouchSignals(Touch source) 
	{
        ray = mainCamera.ScreenPointToRay(source.position);
		
	
        // This single Raycast guards RaycastAll, so rayHits holds at least one hit when
        // FindClosestRayHit reads element 0.
        if (Physics.Raycast(ray)) {
            rayHits = Physics.RaycastAll(ray);
            RaycastHit hit = FindClosestRayHit();
			
            if (hit.collider.gameObject.layer == allowedLayer) {
                // Add throws if this finger id already has a collider, so a Began without a
                // matching Ended or Canceled breaks later presses.
                connectedColliders.Add(source.fingerId, hit.collider);
				
                int newTouch = FindAvailableTouch();
				
                // With all ten slots busy the collider is still mapped but no down event fires;
                // the release then finds no slot and only removes the mapping.
                if (newTouch >= 0) {
				
                    touches[newTouch].SetInfo(hit.collider, mainCamera.ScreenToWorldPoint(source.position));
					
                    hit.collider.GetComponent<ButtonObserver>().OnTouchDown(touches[newTouch]);
                }
            }
        }
    }
	
    void TouchFinished(Touch source) {
		
        if (connectedColliders.ContainsKey(source.fingerId)) {
            // The slot is looked up by collider, so two fingers on one button map to the first
            // active slot found.
            int finishedTouch = FindTouch(connectedColliders[source.fingerId]);
            if (finishedTouch >= 0) {
                touches[finishedTouch].SetInfo(connectedColliders[source.fingerId], mainCamera.ScreenToWorldPoint(source.position));
                connectedColliders[source.fingerId].GetComponent<ButtonObserver>().OnTouchUp(touches[finishedTouch]);
                // SetInfo marks the slot active again, so up handlers see it active; it is freed
                // only after OnTouchUp returns.
                touches[finishedTouch].active = false;
            }
            connectedColliders.Remove(source.fingerId);
        }
    }
    
	void SendTouchSignals(Vector2 mousePosition, int buttonNumber) 
	{
        ray = mainCamera.ScreenPointToRay(mousePosition);
		
    
        if (Physics.Raycast(ray)) 
		{
            rayHits = Physics.RaycastAll(ray);
            RaycastHit hit = FindClosestRayHit();
			
            if (hit.collider.gameObject.layer == allowedLayer) 
			{
				
                // Uses the mouse button number in place of a finger id, sharing one dictionary
                // with touches.
                connectedColliders.Add(buttonNumber, hit.collider);
				
                int newTouch = FindAvailableTouch();
				
                if (newTouch >= 0) 
				{
					touches[newTouch].SetInfo(hit.collider, mainCamera.ScreenToWorldPoint(mousePosition));
					hit.collider.GetComponent<ButtonObserver>().OnTouchDown(touches[newTouch]);
                }
            }
        }
    }
	
    void TouchFinished(Vector2 mousePosition, int buttonNumber) 
	{
		
        if (connectedColliders.ContainsKey(buttonNumber)) 
		{
            int finishedTouch = FindTouch(connectedColliders[buttonNumber]);
			
            if (finishedTouch >= 0) 
			{
				touches[finishedTouch].SetInfo(connectedColliders[buttonNumber], mainCamera.ScreenToWorldPoint(mousePosition));
				connectedColliders[buttonNumber].GetComponent<ButtonObserver>().OnTouchUp(touches[finishedTouch]);
                touches[finishedTouch].active = false;
            }
			
            connectedColliders.Remove(buttonNumber);
        }
    }
	
	
	
	RaycastHit FindClosestRayHit() {
		// Picks the hit whose collider's transform has the smallest world z, not the nearest hit
		// distance; colliders at z 5 and 2 give the one at 2.
		RaycastHit hit = rayHits[0];
		foreach(RaycastHit compHit in rayHits) {
			if (compHit.collider.transform.position.z < hit.collider.transform.position.z) {
				hit = compHit;
			}
		}
		return hit;
	}

	int FindAvailableTouch() {
		
		for(int i = 0; i < 10; i++) {
			if (!touches[i].active) {
				return i;
			}
		}
		return -1;
	}
	
	int FindTouch(Collider col) {
		for(int i = 0; i < 10; i++) {
			if (touches[i].active && touches[i].touchCollider == col) {
				return i;
			}
		}
		return -1;
	}
}
