/*
 * Repeatedly spawns one of two eye objects as a child, positioning and scaling it by the name of
 * this object's parent so the eyes fit each character.
 */
using UnityEngine;

public class RandomEyesSetactive : MonoBehaviour {
	public GameObject [] eyes;
	private GameObject eyesProp;
	// Use this for initialization
	void Start () {
		// The integer Random.Range excludes its maximum, so the interval is a whole number of
		// seconds from 2 to 14, picked once and fixed for the object's life; the first spawn comes
		// after 2 s.
		InvokeRepeating ("InstantiatingEyes",2f,Random.Range(2,15));


	}

	void InstantiatingEyes()
	{
		int randomNum;

		// Yields 0 or 1, so eyes needs at least two entries.
		randomNum = Random.Range (0, 2);
		eyesProp = Instantiate (eyes [randomNum]) as GameObject;
		eyesProp.transform.parent = this.gameObject.transform;
			// A parent named anything else leaves the eyes at their instantiated default
			// placement; an object with no parent would throw here.
			if (gameObject.transform.parent.name == "forCharacter1")
			{
				if (randomNum == 0)
				{
				eyesProp.transform.localPosition = new Vector3 (0f, 1.255f, 0f);
					eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
					
				}
				else if (randomNum == 1)
				{
				
				eyesProp.transform.localPosition = new Vector3 (0f, 1.422f, 0f);
					eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
				}


			}
			else if (gameObject.transform.parent.name == "forCharacter2")
			{
				if (randomNum == 0)
				{
				

				eyesProp.transform.localPosition = new Vector3 (0.015f,0.85f,0f);
				}
				else if (randomNum == 1)
				{
					eyesProp.transform.localPosition = new Vector3 (0.015f,1f,0f);

				}
			// Character 2 shares one scale for both variants.
			eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		else if (gameObject.transform.parent.name == "forCharacter3")
			{
			if (randomNum == 0)
			{

			
				eyesProp.transform.localPosition = new Vector3 (0f,0.669f,0f);
				eyesProp.transform.localScale = new Vector3 (1.0125f, 1.15f, 1f);
			}
			else if (randomNum == 1)
			{
				
				
				eyesProp.transform.localPosition = new Vector3 (0.04f,0.7f,0f);
				eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
			}
		else if (gameObject.transform.parent.name == "forCharacter4")
		{
			if (randomNum == 0)
			{
				eyesProp.transform.localPosition = new Vector3 (-0.014f,0.71f,0f);
				eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
			else if (randomNum == 1)
			{
				eyesProp.transform.localPosition = new Vector3 (-0.056f,0.766f,0f);
				eyesProp.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
	}
}
