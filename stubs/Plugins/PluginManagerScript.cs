// Stand-in for the studio's plug-in manager: shows and hides the ad banner, raises the
// rate-this-app request the host asks for, and tells the device class from the screen.
using System.Collections.Generic;
using UnityEngine;

public class PluginManagerScript : MonoBehaviour
{
    public enum DeviceType { IPHONE3GS, IPHONE4, IPHONE5, IPAD, IPAD3 }
    public enum PluginsConfig { MOBCLIX_SDK_ON }

    public delegate void EnableAdBannerEventHandler();
    public delegate void DisableAdBannerEventHandler();
    public delegate void RateThisAppEventHandler();

    public event EnableAdBannerEventHandler EnableAdBanner;
    public event DisableAdBannerEventHandler DisableAdBanner;
    public event RateThisAppEventHandler RateThisApp;

    public static PluginManagerScript Instance;

    public bool LOCK_BANNER = false;
    public bool bannerShown = false;
    public DeviceType actDeviceType;
    public Dictionary<PluginsConfig, bool> pluginsConfigDict = new Dictionary<PluginsConfig, bool>();

    void Awake()
    {
        Instance = this;
        pluginsConfigDict[PluginsConfig.MOBCLIX_SDK_ON] = true;
        int side = Mathf.Min(Screen.width, Screen.height);
        int length = Mathf.Max(Screen.width, Screen.height);
        if (side < 640)
            actDeviceType = DeviceType.IPHONE3GS;
        else if (side < 768)
            actDeviceType = length >= 1136 ? DeviceType.IPHONE5 : DeviceType.IPHONE4;
        else if (side < 1536)
            actDeviceType = DeviceType.IPAD;
        else
            actDeviceType = DeviceType.IPAD3;
    }

    public void ShowAdmob(bool show)
    {
        if (LOCK_BANNER)
            return;
        bannerShown = show;
        Debug.Log("Banner " + (show ? "on" : "off"));
        if (show)
        {
            if (RedCross.instance != null)
                RedCross.instance.AddIsDisplayed();
            if (EnableAdBanner != null)
                EnableAdBanner();
        }
        else if (DisableAdBanner != null)
        {
            DisableAdBanner();
        }
    }

    /// <summary>
    /// The host's request for a rating; none once the player has rated or written.
    /// </summary>
    public void AskForRating()
    {
        if (RateThisApp != null && PlayerPrefs.GetInt("PERMANENTLY_DISABLE_RATE_APP_POP_UP", 0) != 1)
            RateThisApp();
    }
}
