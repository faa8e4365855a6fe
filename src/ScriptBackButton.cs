using UnityEngine;

public class ScriptBackButton : MonoBehaviour {

	public GameObject crossButton;
	public void CrossFn()
	{
		// Only writes to the log.
		Debug.Log ("yo");
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
