// Stand-in for the AdMob banner plug-in: records the set-up and the enabled and shown state, and logs.
using UnityEngine;

public static class AdvertisementHandler
{
    public enum AdvSize { BANNER }
    public enum AdvOrientation { HORIZONTAL }
    public enum Position { BOTTOM, CENTER_HORIZONTAL }
    public enum AnimationInType { FADE_IN }
    public enum AnimationOutType { FADE_OUT }
    public enum LevelOfDebug { LOW }

    public static string adUnitId;
    public static bool enabled;
    public static bool shown;

    /// <summary>
    /// Shows no banner; the orientation, animation and debug arguments, which the plug-in builds
    /// its banner from, are ignored.
    /// </summary>
    public static void Instantiate(string unitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
        bool absolute, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debug)
    {
        adUnitId = unitId;
        Debug.Log("AdMob set up: " + unitId + " " + size + " " + vertical + " " + horizontal);
    }

    public static void EnableAds()
    {
        enabled = true;
        shown = true;
        Debug.Log("AdMob ads enabled");
    }

    public static void DisableAds()
    {
        enabled = false;
        shown = false;
        Debug.Log("AdMob ads disabled");
    }

    public static void HideAds()
    {
        shown = false;
        Debug.Log("AdMob ads hidden");
    }

    public static void ShowAds()
    {
        shown = enabled;
        Debug.Log("AdMob ads shown: " + shown);
    }
}
