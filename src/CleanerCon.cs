/*
 * Unloads unused assets as soon as the object wakes, then again every ten seconds.
 */
using UnityEngine;
using System.Collections;

public class CleanerCon : MonoBehaviour {
    private float time;
	
    void Awake()
    {
        StartCoroutine(ClearCoro());
    }
    IEnumerator ClearCoro()
    {
        Resources.UnloadUnusedAssets();
        time = Time.timeSinceLevelLoad;
        // The start time is fixed, so from 0 the loop unloads at about 10 and 20 seconds, then
        // exits.
        while (time + 11 > Time.timeSinceLevelLoad)
        {
            yield return new WaitForSeconds(10);
            Resources.UnloadUnusedAssets();
        }
        yield return new WaitForSeconds(0.05f);
    }
}
