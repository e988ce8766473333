/*
 * Moves the title and settings objects up or down depending on whether an ad banner is showing,
 * and ties the rate-this-app popup, the mail composer and the RedCross close button to the plugin
 * manager's banner events. Start subscribes to events from PluginManagerScript, RateThisApp and
 * EtceteraAndroid, shrinks the rating boards on some devices, and sets the static instance. Ads
 * count as off when PlayerPrefs "NOADS" is 1 or the MOBCLIX_SDK_ON config flag is false.
 * LOCK_BANNER is set while the rating popup shows and cleared by the mail or close callbacks. The
 * RedCross is hidden by moving it to x = -1000.
 */
using UnityEngine;
using System.Collections;

public class EverythingManager : MonoBehaviour {
	
	
	public GameObject title;
	public GameObject settings;
	/// <summary>
	/// The down Y values are used while a banner shows and the up Y values when none does. Only
	/// local Y changes; X and Z keep their current values.
	/// </summary>
	private static float TITLE_DOWN_Y=-0.566952f;
	private static float TITLE_UP_Y=-0.3499855f;
	private static float SETTINGS_DOWN_Y=0.6909629f;
	private static float SETTINGS_UP_Y=0.897081f;
	

	
	
	
	void Awake () {
	}

	void Start () {
		PluginManagerScript.Instance.RateThisApp += new PluginManagerScript.RateThisAppEventHandler(rateThisAppEvent);
		RateThisApp.Instance.closeRateAppEvent += new CloseRateThisApp(closeRateThisApp);
		EtceteraAndroid.mailComposerFinishedEvent += new System.Action<string>(MailFinished);
		
		
		// Only IPHONE3GS and IPHONE4 get changes here: the three rating boards shrink to 0.9 in X
		// and Y, with Z kept at 1. All other device types keep their scene scale.
		if(PluginManagerScript.Instance.actDeviceType==PluginManagerScript.DeviceType.IPAD3) {
			
			//ipad3 don't need changes for buttons and boards
		} else {
			
			if(PluginManagerScript.Instance.actDeviceType==PluginManagerScript.DeviceType.IPHONE5) {
				//iphone5 don't need changes for buttons and boards
				
				} else if(PluginManagerScript.Instance.actDeviceType==PluginManagerScript.DeviceType.IPHONE3GS) {
					
					RateThisApp.Instance.thankYouBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					RateThisApp.Instance.independentDeveloperBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					RateThisApp.Instance.doYouLikeBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					
				} else if(PluginManagerScript.Instance.actDeviceType==PluginManagerScript.DeviceType.IPHONE4) {
					
					RateThisApp.Instance.thankYouBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					RateThisApp.Instance.independentDeveloperBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					RateThisApp.Instance.doYouLikeBoard.transform.localScale=new Vector3(0.9f,0.9f,1.0f);
					
				}
			
		}
		
		PluginManagerScript.Instance.EnableAdBanner += new PluginManagerScript.EnableAdBannerEventHandler(EnableMobclix);
		PluginManagerScript.Instance.DisableAdBanner += new PluginManagerScript.DisableAdBannerEventHandler(DisableMobclix);
		
		// The instance is set in Start, not Awake, so it stays unset until this Start has run.
		instance=this;
		// When ads are off, title and settings start in their up positions. Otherwise they keep
		// their scene positions until EnableMobclix moves them down.
		if(PlayerPrefs.GetInt("NOADS", 0)==1 || PluginManagerScript.Instance.pluginsConfigDict[PluginManagerScript.PluginsConfig.MOBCLIX_SDK_ON]==false) {
			moveTitleSettingsToUp();
		} 
		
	
	}
	
	void OnApplicationPause(bool pause) {
		// This returns early when no RedCross exists, so nothing below touches a null instance.
		if(RedCross.instance==null) { 
			return;
		}
		
		if(pause) {
			UnityEngine.Debug.Log("OnPause Everything Manager");
			// On pause the cross is hidden by moving it off-screen rather than deactivating it.
			Vector3 pos=RedCross.instance.transform.position;
			pos.x=-1000f;
			RedCross.instance.transform.position=pos;
		} else {
			
			// On resume, AddIsDisplayed is called again only if ADD_SHOWED says an ad was showing.
			if(RedCross.instance.ADD_SHOWED)
				RedCross.instance.AddIsDisplayed();
			
			if(PlayerPrefs.GetInt("NOADS", 0)!=1&& PluginManagerScript.Instance.pluginsConfigDict[PluginManagerScript.PluginsConfig.MOBCLIX_SDK_ON]) {
				
				UnityEngine.Debug.Log("ON PAUSE FALSE , Show Banner In good rotation");
				StartCoroutine(WaitForShowBannerAgain());
			}
		}
		
	}
	
	
	IEnumerator WaitForShowBannerAgain() {
		
		yield return new WaitForSeconds(1f);
		
		if(RedCross.instance.ShowRedCross) {
			
		}
		
	}
	

	public static EverythingManager instance;
	/// <summary>
	/// This runs on the EnableAdBanner event. It ignores the event when ads are off, so the layout
	/// stays up.
	/// </summary>
	public void EnableMobclix() {
		
		if(PlayerPrefs.GetInt("NOADS", 0)!=1 && PluginManagerScript.Instance.pluginsConfigDict[PluginManagerScript.PluginsConfig.MOBCLIX_SDK_ON]==true) {
			moveTitleSettingsToDown();
			UnityEngine.Debug.Log("ENABLE MOBCLIX");
		}
		
	}
	
	/// <summary>
	/// This runs on DisableAdBanner without checking NOADS. Clearing ADD_SHOWED stops a later
	/// resume from calling AddIsDisplayed.
	/// </summary>
	public void DisableMobclix() {
		
		Vector3 pos=RedCross.instance.transform.position;
		pos.x=-1000f;
		RedCross.instance.transform.position=pos;
		
		moveTitleSettingsToUp();
		RedCross.instance.ADD_SHOWED=false;
	}
	
	public void moveTitleSettingsToUp() {
		title.transform.localPosition=new Vector3(title.transform.localPosition.x, TITLE_UP_Y, title.transform.localPosition.z);
		settings.transform.localPosition=new Vector3(settings.transform.localPosition.x, SETTINGS_UP_Y, settings.transform.localPosition.z);
	}
	
	public void moveTitleSettingsToDown() {
		title.transform.localPosition=new Vector3(title.transform.localPosition.x, TITLE_DOWN_Y, title.transform.localPosition.z);
		settings.transform.localPosition=new Vector3(settings.transform.localPosition.x, SETTINGS_DOWN_Y, settings.transform.localPosition.z);
	}
	
	
	#region eventos
	
	/// <summary>
	/// This clears LOCK_BANNER, the same flag that rateThisAppEvent sets.
	/// </summary>
	private void MailFinished(string text) {
		PluginManagerScript.Instance.LOCK_BANNER=false;
	}
	

	
	/// <summary>
	/// When restoreAdd is false, the cross is hidden and ADD_SHOWED cleared, but LOCK_BANNER is
	/// left set. When it is true, only the lock is released.
	/// </summary>
	private void closeRateThisApp(bool restoreAdd) {
		
		if(!restoreAdd) {
			UnityEngine.Debug.Log("CloseRateThisApp HIDE cROSS");
			RedCross.instance.ADD_SHOWED=false;
			Vector3 pos=RedCross.instance.transform.position;
			pos.x=-1000f;
			RedCross.instance.transform.position=pos;
		} else {
			PluginManagerScript.Instance.LOCK_BANNER=false;
		}
	}
	
	private void rateThisAppEvent() {
		UnityEngine.Debug.Log("!!!!!!@######ACHTUNG ACHTUNG ACHTUNG SHOW RATe THISS APP @@@@@@@@@@@@@@@@@@@@");
		// The lock is set before the popup is shown.
		PluginManagerScript.Instance.LOCK_BANNER=true;
		RateThisApp.Instance.ShowRateThisApp();
	}
	
	#endregion
	
	void Update () {
	
	}
}
