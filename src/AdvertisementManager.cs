using UnityEngine;

/**
* This class shows how to use AdvertisementHandler.
* It sets up the advertisements in the "Start()" method of the scene
* and offers GUI-buttons for the individual methods.
*/
public class AdvertisementManager : MonoBehaviour {
	
	/**
	* GUI-buttons to enable, disable, hide and show the advertisements.
	*/
	void OnGUI() {
	    // OnGUI can run several times per frame. GUI.Button returns true only for the click event,
	    // so each action fires once per click.
	    GUI.Box(new Rect(10, 10, 100, 90), "Loader Menu");
		
	    if(GUI.Button(new Rect(20,40,80,20), "Enable"))
	    {
	    	AdvertisementHandler.EnableAds();
	    }
		if(GUI.Button(new Rect(20,60,80,20), "Disable"))
	    {
	    	AdvertisementHandler.DisableAds();
	    }
	    if(GUI.Button(new Rect(20,80,80,20), "Hide"))
	    {
	    	AdvertisementHandler.HideAds();
	    }
	    if(GUI.Button(new Rect(20,100,80,20), "Show"))
	    {
	    	AdvertisementHandler.ShowAds();
	    }
	}
	
	/**
	* This call sets up the ads. We tell the AdvertisementHandler the ad unit id, the ad's size,
	* orientation and placement, whether it is positioned absolutely, the animation-in,
	* the animation-out and the debug-level. Afterwards the advertisements are enabled.
	*/
	void Start () {
		Debug.Log("[Admob START]");
		// Setup must come before EnableAds below. The two Position values place the banner at the
		// bottom, centred horizontally.
		AdvertisementHandler.Instantiate(
		"YOUR_AD_UNIT_ID", 
		AdvertisementHandler.AdvSize.BANNER,
		AdvertisementHandler.AdvOrientation.HORIZONTAL, 
		AdvertisementHandler.Position.BOTTOM,
		AdvertisementHandler.Position.CENTER_HORIZONTAL,
		false,
		AdvertisementHandler.AnimationInType.FADE_IN,
		AdvertisementHandler.AnimationOutType.FADE_OUT,
		AdvertisementHandler.LevelOfDebug.LOW);
		
		AdvertisementHandler.EnableAds();
	}
	void Update () {
	}
}
