/*
 * Central audio player reached through the static instance: source 1 carries looping background
 * music and the win jingle, source 2 every tool and click effect, and source 3 the gorilla sound.
 * Each play method does nothing while isSounPlay is false, and Update applies that flag each frame
 * to source volumes and the mute button. Because source 2 is shared, starting any effect replaces
 * the one playing.
 */
using UnityEngine;
using DG.Tweening;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioClip backGroundMusic, buttonClick,brushSound,drill,gorillaSound,chocolateRemoval, sprinkle,applyBraces,salivaCleaner,injectionOnFungus,removingBlackTeeth, gameCompleteSound, lightSwitch, button,click;

	public AudioSource audioSource1, audioSource2, audioSource3;
	public GameObject muteBtn;
	public bool isSounPlay=true;
	// Use this for initialization
	void Start () 
	{
		// Set in Start, so other scripts reading instance before this Start has run would find
		// null.
		instance = this;
		backGroundMusicPlay ();

	}

	public void backGroundMusicPlay ()
	{
		if(isSounPlay)
		{
		audioSource1.clip = backGroundMusic;
		audioSource1.Play ();
		// Looping set after Play still applies to the running clip.
		audioSource1.loop = true;
		}
	}

	public void PlayClickSound()
	{
		if(isSounPlay)
		{
			audioSource2.clip = click;
			audioSource2.Play ();
			audioSource2.loop = false;

		}	
	}

	public void GorillaSoundOnAudioSpurce3()
	{
		if (isSounPlay)
		{
			audioSource3.clip = gorillaSound;
			audioSource3.Play ();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Volume is forced on sources 1 and 2 only; source 3 is left as set.
		if (isSounPlay == true) 
		{
			audioSource1.volume = 1f;
			audioSource2.volume = 1f;
			muteBtn.SetActive (false);
		}
		else 
		{
			audioSource1.volume = 0f;
			audioSource2.volume = 0f;
			muteBtn.SetActive (true);
		}



	}

	public void BrushSound()
	{
		if (isSounPlay)
		{
			audioSource2.clip = brushSound;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}

	public void ButtonSound()
	{
		if (isSounPlay)
		{
			audioSource2.clip = button;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}

	public void LightSwitchSound()
	{
		if (isSounPlay)
		{
			audioSource2.clip = lightSwitch;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}


	public void MedicalDrillSound()
	{
		if (isSounPlay)
		{
			audioSource2.clip = drill;
			// The drill repeats until loopingCancel or StopSoundOnTools clears loop, after which
			// it ends at the end of its current pass.
			audioSource2.loop = true;
			audioSource2.Play ();
		}
	}

	public void loopingCancel()
	{
		// Does not stop playback; the clip finishes its current pass.
		audioSource2.loop = false;
	}

	public void RemovingChocolate()
	{
		if (isSounPlay)
		{
			audioSource2.clip = chocolateRemoval;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}

	public void SprayingOnProblems()
	{
		if (isSounPlay)
		{
			audioSource2.clip = sprinkle;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}

	public void SprayingOnProblemsFromwhitener()
	{
		if (isSounPlay)
		{
			audioSource2.clip = sprinkle;
			audioSource2.loop = false;
			audioSource2.Play ();	
		}
	}
	public void BracesApplying()
	{
		if (isSounPlay)
		{
			audioSource2.clip = applyBraces;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}
	public void SalivaCleaning()
	{
		if (isSounPlay)
		{
			audioSource2.clip = salivaCleaner;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}
	public void FungusSolvingByInjection()
	{
		if (isSounPlay)
		{
			audioSource2.clip = injectionOnFungus;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}
	public void RemovingBlackTeeth()
	{
		if (isSounPlay)
		{
			audioSource2.clip = removingBlackTeeth;
			audioSource2.loop = false;
			audioSource2.Play ();
		}
	}
	public void WinningSound()
	{
		if (isSounPlay)
		{
			// Replaces the background music on source 1; backGroundMusicPlay restarts it.
			audioSource1.Stop ();
			audioSource1.clip = gameCompleteSound;
			audioSource1.loop = false;
			audioSource1.Play ();
		}
	}

	public void StopSoundOnTools()
	{
		audioSource2.loop = false;
	}

	public void ButtonClick ()
	{
		if(isSounPlay)
		gameObject.GetComponent<AudioSource> ().PlayOneShot (buttonClick);
	}

}
