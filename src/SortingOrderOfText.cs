using UnityEngine;

public class SortingOrderOfText : MonoBehaviour {
	public int sortingOrder=1;
	// Use this for initialization
	void Start () 
	{		
		// Sets text draw order from the inspector value, default 1, on layer "Default".
		gameObject.GetComponent<Renderer>().sortingOrder = sortingOrder;
		gameObject.GetComponent<Renderer> ().sortingLayerName = "Default";
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
