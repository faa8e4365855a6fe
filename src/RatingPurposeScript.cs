/*
 * Drives a review panel: one button opens an external page, and the cancel button hides the panel
 * and re-enables whichever menu objects are set.
 */
using UnityEngine;

public class RatingPurposeScript : MonoBehaviour {

	GameObject playButton, notificationText1, notificationText2, notificationText3,notificationImage,photoOfCharacter;
	public GameObject panelForReview,shareItPhoto;
	bool toggleReviewButton;
	// Use this for initialization
	void Start () 
	{
		// Looked up by path once; if not found it stays null and cancelBtn skips it.
		playButton = GameObject.Find ("MainMenu/MainPlayButton");
		panelForReview.SetActive (false);
	}

	public void DisplayingPanelOnScreen()
	{
			Application.OpenURL("Link here.");
	}

	public void cancelBtn()
	{
		// Each object is re-enabled only when set, so missing ones are skipped.
		if (shareItPhoto!=null)
		{
			shareItPhoto.SetActive (true);
		}
		if(playButton != null)
		{
			playButton.SetActive(true);
		}
		if(notificationImage != null )
		{
			notificationImage.SetActive(true);
		}
		if (notificationText1!= null)
		{
			notificationText1.SetActive(true);
		}
		if (notificationText2!= null)
		{
			notificationText2.SetActive(true);
		}
		if (notificationText3!= null)
		{
			notificationText3.SetActive(true);
		}
		if (photoOfCharacter!=null)
		{
			photoOfCharacter.SetActive(true);
		}

		panelForReview.SetActive (false);
	}
}
