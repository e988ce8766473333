/*
 * Classifies the device from screen size once in Start; a dimension below 640, 768 or 1536 picks
 * the class, so 1024 by 768 gives iPad1.
 */
using UnityEngine;

public class DeviceDetector : MonoBehaviour {
	
	public static DeviceDetector instance;
	
	public DeviceType deviceType;
	
	void Start () 
	{
		instance = this;
		
		if ( Screen.width < 640 || Screen.height < 640)
			deviceType = DeviceType.iPhone3GS;
		else if (  Screen.width < 768 || Screen.height < 768 )
			deviceType = DeviceType.iPhone4;
		else if (  Screen.width < 1536 || Screen.height < 1536 )
			deviceType = DeviceType.iPad1;		
		else 
			deviceType = DeviceType.iPad3;
	}

	void Update () 
	{
	
	}
}
