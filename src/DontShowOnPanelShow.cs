using UnityEngine;

public class DontShowOnPanelShow : MonoBehaviour {

	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Despite the name, this hides the object and all its children.
	/// </summary>
	public void ShowPanel()
	{
		gameObject.SetActiveRecursively ( false );
	}
}
