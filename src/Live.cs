/*
 * Spins its object each frame; LoseAnimation turns on rigidbody gravity.
 */
using UnityEngine;

public class Live : MonoBehaviour {

	void Start () {
	    
	}
	

	public void LoseAnimation()
    {
        rigidbody.useGravity = true;

    }
	void Update () {

        transform.Rotate(new Vector3(0, 1, 0));
	}
}
