/*
 * Marks an object as a touchable button: TouchObserver raycasts onto its layer and calls
 * OnTouchDown and OnTouchUp, which forward the TouchInfo to any subscribed handlers.
 */
using UnityEngine;

[AddComponentMenu("ButtonCreator/ButtonObserver")]
public class ButtonObserver : MonoBehaviour 
{
    private Transform	trans;
	
	public Transform	Trans { get { return trans; } }
	
    public delegate void TouchEventHandler(TouchInfo source);
	
    public event TouchEventHandler TouchDown;
    public event TouchEventHandler TouchUp;
	
	void Start () 
	{
		trans = transform;
		// Moves the object onto TouchObserver's random layer, the only layer whose hits
		// TouchObserver turns into touches.
		gameObject.layer = TouchObserver.Instance.AllowedLayer;
	}

    void Reset() 
	{
        trans = transform;
		
        // Gives the object a trigger BoxCollider when it has no collider, so raycasts have
        // something to hit.
        if (GetComponent<Collider>() == null) 
		{
            gameObject.AddComponent<BoxCollider>();
			GetComponent<Collider>().isTrigger = true;
		}
    }
	
    public void OnTouchDown(TouchInfo source) 
	{
        if (TouchDown != null) 
		{
            TouchDown(source);
        }
    }
	
    public void OnTouchUp(TouchInfo source) 
	{
       if (TouchUp != null) 
		{
            TouchUp(source);
        }
    }
}
