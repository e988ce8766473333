/*
 * Draws a repeating trail behind movFinger. A coroutine cycles through five slots, each time
 * replacing that slot's copy of prefFinger with a new half-transparent one. The new copy sits at
 * movFinger's position and rotation, pushed further along z, and is faded with
 * AnimMaster.ChangeAlphaTo(obj, 0, 0.2f). One slot is refreshed every 0.05 seconds, so a full
 * cycle takes 0.25 seconds. Because each slot destroys its old copy before making a new one, at
 * most five copies from this component exist at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
public class Fingers : MonoBehaviour {
    public List<GameObject> listFingers;
    public GameObject prefFinger;
    public GameObject movFinger;
    /// <summary>
    /// obj to obj4 each hold the live copy for one slot; slot n is placed 1 + 0.5n further along z,
    /// giving offsets 1, 1.5, 2, 2.5 and 3.
    /// </summary>
    GameObject obj;
    GameObject obj1;
    GameObject obj2;
    GameObject obj3;
    GameObject obj4;


    public float timeShow = 0.5f;
    public float timeDisable = 1.5f;
    public float timeBetwen = 0.1f;

    public float toAlphaUp = 0.8f;
    public float toAlphaDown = 0.1f; 
	// Use this for initialization
	void Start () {
        listFingers = new List<GameObject>();
        // The coroutine is started by name, so StopCoroutine can stop it by the same name; the
        // loop has no exit of its own.
        StartCoroutine("AnimCoro");
    }
    IEnumerator AnimCoro()
    {
        while (true)
        {
            Destroy(obj);
            obj = (GameObject)Instantiate(prefFinger, movFinger.gameObject.transform.position + new Vector3(0, 0, 1), movFinger.gameObject.transform.rotation);
            obj.renderer.material.color = new Color(1, 1, 1, 0.5f);
            AnimMaster.ChangeAlphaTo(obj, 0, 0.2f);
            yield return new WaitForSeconds(0.05f);
            Destroy(obj1);
            obj1 = (GameObject)Instantiate(prefFinger, movFinger.gameObject.transform.position + new Vector3(0, 0, 1.5f), movFinger.gameObject.transform.rotation);
            obj1.renderer.material.color = new Color(1, 1, 1, 0.5f);
            AnimMaster.ChangeAlphaTo(obj1, 0, 0.2f);
            yield return new WaitForSeconds(0.05f);
            Destroy(obj2);
            obj2 = (GameObject)Instantiate(prefFinger, movFinger.gameObject.transform.position + new Vector3(0, 0, 2), movFinger.gameObject.transform.rotation);
            obj2.renderer.material.color = new Color(1, 1, 1, 0.5f);
            AnimMaster.ChangeAlphaTo(obj2, 0, 0.2f);
            yield return new WaitForSeconds(0.05f);
            Destroy(obj3);
            obj3 = (GameObject)Instantiate(prefFinger, movFinger.gameObject.transform.position + new Vector3(0, 0, 2.5f), movFinger.gameObject.transform.rotation);
            obj3.renderer.material.color = new Color(1, 1, 1, 0.5f);
            AnimMaster.ChangeAlphaTo(obj3, 0, 0.2f);
            yield return new WaitForSeconds(0.05f);
            Destroy(obj4);
            obj4 = (GameObject)Instantiate(prefFinger, movFinger.gameObject.transform.position + new Vector3(0, 0, 3), movFinger.gameObject.transform.rotation);
            obj4.renderer.material.color = new Color(1, 1, 1, 0.5f);
            AnimMaster.ChangeAlphaTo(obj4, 0, 0.2f);
            yield return new WaitForSeconds(0.05f);

        }
    }
}
