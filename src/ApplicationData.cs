/*
 * Collects device and app details for support reports: Start reads the device model, system
 * language and OS string, then joins them with the store link and appVersion into emailData, which
 * RateThisApp appends to its problem email.
 */
using UnityEngine;

public class ApplicationData : MonoBehaviour
{
	static ApplicationData instance;

	public string appVersion;
	public string localization;
	public string deviceType;
	public string iOSVersion;
	public string emailData;
	
	/// <summary>
	/// Finds the scene's ApplicationData on first use and caches it; with none in the scene it logs
	/// an error and returns null on every call.
	/// </summary>
	public static ApplicationData Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (ApplicationData) FindObjectOfType(typeof(ApplicationData));
				
				if (instance == null)
				{
					Debug.LogError("[ApplicationData] not found.");
	                return null;
				}
			}
			return instance;
		}
	}
	
	public string appStoreLink
	{
		get
		{
			return Sruginy.instance.GetItunesLink();
		}
	}

	public string appId
	{
		get
		{
			return Sruginy.instance.GetItunesID();
		}
	}

	private void Start()
	{
		deviceType = SystemInfo.deviceModel;
		localization = Application.systemLanguage.ToString();
		iOSVersion = SystemInfo.operatingSystem;
		
		Debug.Log("Device Type: " + deviceType);
		
		// appVersion is whatever the Inspector holds, since no code here assigns it, and emailData
		// stays unset until this Start has run.
		emailData = "- AppLink: " + appStoreLink + "\n- AppVersion: " + (appVersion) + "\n- Localization: " + (localization) + "\n- Device: " 
			+ (deviceType) + "\n- iOS Version: " + (iOSVersion);
	}
}
