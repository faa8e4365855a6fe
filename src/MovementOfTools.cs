/*
 * Handles a draggable tool sprite: it records its resting local position at Start and is raised
 * above other sprites while held. On release it silences the tool sound, tweens back home and
 * restores its sorting order.
 */
using UnityEngine;
using DG.Tweening;

public class MovementOfTools : MonoBehaviour {
	private Vector3 initialPos,finalPos;
	private float MousePositionOffsetZ;
	private bool checkForReleaseOfTouch;
	TheActualGameplayOnTools toolOfGameplay;
	public GameObject holeCleanerTut,brushTut,chocolatePluckerTUT,foulCleanerTUT,germCleanerTUT,bracesTUT,FungusCleanerTUT,salivaCleanerTUT,blackTeethRemoverTUT;
	private GameObject holeCleanerTutProp,brushTutProp,chocolatePluckerTutProp,foulCleanerTUTProp,germCleanerTUTProp,bracesTUTProp,FungusCleanerTUTProp,salivaCleanerTUTProp,blackTeethRemoverTUTProp;


	private GameObject ToothHoleCleanerCollider,ToothBrushCollider,ToothChocolatePluckerCollider,FoulCleanerCollider,GermCleanerCollider,BracesCollider,FungusCleanerCollider,SalivaCleanerCollider,BlackTeethRemoverCollider;

	private int countCheckForInstantiatingTutorialOnceOnly, countForOnlyOneTUT;
	private int countForSound;
	// Use this for initialization
	void Start () 
	{
		// Captured once as the target every release tweens back to.
		initialPos = this.transform.localPosition; 
	}

	public void whenDraggingThisGameobject()
	{
		checkForReleaseOfTouch = true;
	}
	
	// Update is called once per frame
	 void Update () 
	{

	

	
	}

	void OnTriggerStayDontUSE()
	{
	
		// Runs its body at most once per tool, as the counter is never reset here.
		if (checkForReleaseOfTouch == true && countCheckForInstantiatingTutorialOnceOnly == 0)
		{
			anotherCheck = false;
			if (gameObject.name == "ToothHoleCleaner")
			{
			}
			else if (gameObject.name == "ToothBrush")
			{
			}
			else if(gameObject.name == "ToothChocolatePlucker")
			{
			}
			else if (gameObject.name == "FoulCleaner")
			{
			}
			else if (gameObject.name == "GermCleaner")
			{
				anotherCheck = false;
			}
			else if(gameObject.name == "Braces")
			{
			}
			else if(gameObject.name == "FungusCleaner")
			{
			}
			else if(gameObject.name == "SalivaCleaner")
			{
			}
			else if(gameObject.name == "BlackTeethRemover")
			{

			}
			countCheckForInstantiatingTutorialOnceOnly++;
			}
		
	}

	void stopSoundAgainIfNotStoppedBefore()
	{
		SoundManager.instance.audioSource2.clip = null;
		SoundManager.instance.audioSource2.Stop ();
	}

	bool anotherCheck;

	public void ReleaseAndReposition()
	{
		anotherCheck = true;

		// These two tools keep their sound playing after release; every other tool silences the
		// shared effect source.
		if (gameObject.name == "FungusCleaner" || gameObject.name =="ToothChocolatePlucker")
		{

		}
		else
		{
		SoundManager.instance.audioSource2.clip = null;
		SoundManager.instance.audioSource2.Stop ();
		// Stops the shared source again 0.2 s later, silencing anything started on it in the
		// meantime.
		Invoke ("stopSoundAgainIfNotStoppedBefore",0.2f);
		}
		// Drops the sprite back to order 5 after 0.5 s, while the 0.7 s return tween is still
		// running.
		Invoke ("RefreshSortingOrderLikePreviousItUsedToBe", 0.5f);
		finalPos = this.transform.localPosition;
		gameObject.GetComponent<TweenPosition> ().duration = 0.7f;
		// Reset first, then the endpoints are overwritten with where the tool was dropped and its
		// home.
		gameObject.GetComponent<TweenPosition> ().ResetToBeginning ();
		gameObject.GetComponent<TweenPosition> ().from = finalPos;
		gameObject.GetComponent<TweenPosition> ().to = initialPos;
		gameObject.GetComponent<TweenPosition> ().Play ();
		} 
	

	public void ReleaseAndRepositionAfterTime()
	{



	}


	public void IncreaseTheLayerSortingOrder()
	{


		// 8 while held versus 5 at rest keeps the dragged tool drawn above sprites on lower
		// orders.
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 8;

	}

	void RefreshSortingOrderLikePreviousItUsedToBe ()
	{
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 5;
	}
}
