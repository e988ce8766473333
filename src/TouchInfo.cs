/*
 * Holds one touch slot's state for TouchObserver: the collider it is on, the point, and whether
 * the slot is in use.
 */
using UnityEngine;

public class TouchInfo
{
    public bool active;
    public int systemTouchID;

    public Collider touchCollider;
    public Vector3 position;
	
	public TouchInfo(int touchID) {
        active = false;
        systemTouchID = touchID;
    }
	
	  public  void SetInfo(Collider hitCollider, Vector3 pos) {
        active = true;
        touchCollider = hitCollider;
        position = pos;
		// Replaces z with the collider's z, putting the point at the button's depth.
		position.z = hitCollider.transform.position.z;
    }
}
