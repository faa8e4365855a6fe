/*
 * Toggles a lamp between lit and off by swapping two objects, playing the switch sound on each
 * change; the lamp starts lit.
 */
using UnityEngine;
using DG.Tweening;

public class LampLightFunctioning : MonoBehaviour {
	public GameObject light,lampOff;
	private bool toggleLight;
	// Use this for initialization
	void Start () {
		light.SetActive (true);
		lampOff.SetActive (false);
	}

	public void TurnOffLight()
	{
		// False means the lamp is currently lit.
		if (!toggleLight)
		{
			light.SetActive (false);
			toggleLight = true;
			lampOff.SetActive (true);
			SoundManager.instance.LightSwitchSound ();
		}
		else if(toggleLight)
		{
			light.SetActive (true);
			toggleLight = false;
			lampOff.SetActive (false);
			SoundManager.instance.LightSwitchSound ();
		}
	}

}
