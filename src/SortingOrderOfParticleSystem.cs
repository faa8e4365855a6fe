using UnityEngine;

public class SortingOrderOfParticleSystem : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Puts the particles on layer "new" at order 5 so they draw in step with the sprites.
		gameObject.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 5;
		gameObject.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "new";
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
