/*
 * Acts as the screen controller that moves the UI between the main menu, a character selection
 * panel and four per-character gameplay panels. MainCharacterScreen creates the selection panel
 * from its prefab and hides the main menu. Each StartChar method creates that character's gameplay
 * panel, connects its PreviousButton to BackFunctionality, and hides the selection panel, which it
 * finds by its "(Clone)" name. BackFunctionality, and Escape pressed while the main menu is
 * hidden, stop two SoundManager sources and show the main menu. They also put the cards back in
 * their grid slots with colliders on and destroy the created panels. Escape while the main menu
 * shows quits the application.
 */
using UnityEngine;

public class gameplayProperties : MonoBehaviour {
	/// <summary>
	/// Set in Start; characterSelection.StartGameplay reaches StartChar1 to StartChar4 through this
	/// field.
	/// </summary>
	public static gameplayProperties instance;
	/// <summary>
	/// Sources that StartChar methods copy with Instantiate; the matching Prop fields hold the
	/// copies, and those copies are what gets destroyed on the way back.
	/// </summary>
	public GameObject char1Gameplay;
	public GameObject char2Gameplay;
	public GameObject char3Gameplay;
	public GameObject char4Gameplay;
	public GameObject selectionMenu;
	public GameObject mainMenu;
	public GameObject DialogPanel;
	/// <summary>
	/// Turned back on only in the Escape path of Update, not in BackFunctionality.
	/// </summary>
	public GameObject playButton;
	private GameObject char1GameplayProp;
	private GameObject char2GameplayProp;
	private GameObject char3GameplayProp;
	private GameObject char4GameplayProp;
	private GameObject selectionMenuProp;
	private GameObject mainMenuProp;

	// Use this for initialization
	void Start () {
		instance = this;
		// Instantiate copies the source's active state, so copies of these start inactive, which
		// is why each StartChar method calls SetActive(true) on its copy.
		char1Gameplay.SetActive (false);
		char2Gameplay.SetActive (false);
		char3Gameplay.SetActive (false);
		char4Gameplay.SetActive (false);
	}

	/// <summary>
	/// The two branches together flip isSounPlay; this method touches only the flag.
	/// </summary>
	public void SoundButtonOnOff()
	{
		if (SoundManager.instance.isSounPlay == false) {
			SoundManager.instance .isSounPlay = true;
		} else if (SoundManager.instance.isSounPlay == true) {
			SoundManager.instance .isSounPlay = false;
		}
	}

	public void UnHideMoreAppsButtonAfterGameOver()
	{
	}
	public void AgainChangePromoButtonPosition()
	{
	}
	public void MainCharacterScreen()
	{
		// Setting transform.parent keeps the object's world scale and changes its local scale, so
		// localScale is set back to 1 after parenting.
		selectionMenuProp = (GameObject)Instantiate (selectionMenu);
		selectionMenuProp.transform.parent = this.transform;
		selectionMenuProp.transform.localScale = new Vector3 (1f, 1f, 1);
		selectionMenuProp.SetActive (true);
		// GameObject.Find returns an active object with this name, so the listener lands on the
		// new panel's button only if no other active PreviousButton exists at this moment.
		GameObject.Find("PreviousButton").GetComponent < UIEventTrigger>().onClick.Add(new EventDelegate (BackFunctionality));
		// The field is replaced by the scene object; Update treats the main menu as absent while it
		// is hidden, by testing activeSelf, since the field keeps the reference.
		mainMenu = GameObject.Find ("MainMenu");
		mainMenu.SetActive (false);
		SoundManager.instance.ButtonSound ();
	}
	public void StartChar1()
	{
		// The clone goes under this transform with local scale 1, for the same reason as in
		// MainCharacterScreen.
		char1GameplayProp = (GameObject)Instantiate (char1Gameplay);
		char1GameplayProp.transform.parent = this.transform;
		char1GameplayProp.transform.localScale = new Vector3 (1f, 1f, 1);
		char1GameplayProp.SetActive (true);
		// The path relies on Instantiate naming the copy after its source with "(Clone)" added;
		// renaming the prefab makes this Find and the one below miss.
		GameObject.Find("MainGamePlayPanelForCharacter1(Clone)/PreviousButton").GetComponent < UIEventTrigger>().onClick.Add(new EventDelegate (BackFunctionality));
		// The selection panel is found again by its clone name and only hidden, not destroyed, so
		// BackFunctionality can show it again.
		selectionMenuProp = GameObject.Find ("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}
	public void StartChar2()
	{
		// Same steps as StartChar1, using the character 2 source and panel name.
		char2GameplayProp = (GameObject)Instantiate (char2Gameplay);
		char2GameplayProp.transform.parent = this.transform;
		char2GameplayProp.transform.localScale = new Vector3 (1f, 1f, 1);
		char2GameplayProp.SetActive (true);
		GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/PreviousButton").GetComponent < UIEventTrigger>().onClick.Add(new EventDelegate (BackFunctionality));
		selectionMenuProp = GameObject.Find ("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}
	public void StartChar3()
	{
		// Same steps as StartChar1, using the character 3 source and panel name.
		char3GameplayProp = (GameObject)Instantiate (char3Gameplay);
		char3GameplayProp.transform.parent = this.transform;
		char3GameplayProp.transform.localScale = new Vector3 (1f, 1f, 1);
		char3GameplayProp.SetActive (true);
		GameObject.Find("MainGamePlayPanelForCharacter3(Clone)/PreviousButton").GetComponent < UIEventTrigger>().onClick.Add(new EventDelegate (BackFunctionality));
		selectionMenuProp = GameObject.Find ("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}
	public void StartChar4()
	{
		// Same steps as StartChar1, using the character 4 source and panel name.
		char4GameplayProp = (GameObject)Instantiate (char4Gameplay);
		char4GameplayProp.transform.parent = this.transform;
		char4GameplayProp.transform.localScale = new Vector3 (1f, 1f, 1);
		char4GameplayProp.SetActive (true);
		GameObject.Find("MainGamePlayPanelForCharacter4(Clone)/PreviousButton").GetComponent < UIEventTrigger>().onClick.Add(new EventDelegate (BackFunctionality));
		selectionMenuProp = GameObject.Find ("MainCharacterSelectionPanel(Clone)");
		selectionMenuProp.SetActive (false);
	}

	void Update () {
		// Runs every frame: while a selection panel clone is active and DialogPanel is assigned,
		// the dialog is kept hidden. Unity's bool test on a GameObject is false for a destroyed
		// object as well as for null.
		if (GameObject.Find ("MainCharacterSelectionPanel(Clone)") && DialogPanel) {
			DialogPanel.SetActive (false);
		}
		// Escape while the main menu is hidden runs the same steps as BackFunctionality; while it
		// shows, it quits.
		if (Input.GetKeyDown (KeyCode.Escape) && !mainMenu.activeSelf) {
			playButton.SetActive (true);
			SoundManager.instance.audioSource3.Stop();
			SoundManager.instance.ButtonClick();
			SoundManager.instance.audioSource2.Stop ();
			if (selectionMenu != null) {
				SoundManager.instance.backGroundMusicPlay ();
				mainMenu.SetActive (true);
				Destroy (selectionMenuProp);
			}
			if (char1Gameplay != null) {
				selectionMenuProp.SetActive (true);
				GameObject.Find ("char1").transform.localPosition = new Vector3 (-100, 100, 0);
				GameObject.Find ("char1").transform.localScale = new Vector3 (25, 25, 0);
				GameObject.Find ("char1").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
				GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
				GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
				Destroy (char1GameplayProp);
			}
			if (char2Gameplay != null) {
				selectionMenuProp.SetActive (true);
				GameObject.Find ("char2").transform.localPosition = new Vector3 (100, 100, 0);
				GameObject.Find ("char2").transform.localScale = new Vector3 (25, 25, 0);
				GameObject.Find ("char2").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
				GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
				GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
				Destroy (char2GameplayProp);
			}
			if (char3Gameplay != null) {
				selectionMenuProp.SetActive (true);
				GameObject.Find ("char3").transform.localPosition = new Vector3 (-100, -140, 0);
				GameObject.Find ("char3").transform.localScale = new Vector3 (25, 25, 0);
				GameObject.Find ("char3").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
				GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
				GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
				Destroy (char3GameplayProp);
			}
			if (char4Gameplay != null) {
				selectionMenuProp.SetActive (true);
				GameObject.Find ("char4").transform.localPosition = new Vector3 (100, -140, 0);
				GameObject.Find ("char4").transform.localScale = new Vector3 (25, 25, 0);
				GameObject.Find ("char4").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
				GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
				GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
				GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
				Destroy (char4GameplayProp);
			}
		} else if (Input.GetKeyDown (KeyCode.Escape) && mainMenu.activeSelf) {
			// Application.Quit has no effect while playing in the Unity editor.
			Application.Quit ();
		}
	}

	private void ExitForCrossOnMoreApps()
	{
		Application.Quit ();
	}
	public void BackFunctionality()
	{
		// Stops audio sources 3 and 2 and plays the button click sound before any screen changes.
		SoundManager.instance.audioSource3.Stop();
		SoundManager.instance.ButtonClick();
		SoundManager.instance.audioSource2.Stop ();
		// While the selection prefab field is assigned, background music restarts, the main menu
		// shows, and the selection panel clone held in selectionMenuProp is destroyed.
		if (selectionMenu != null) {
			SoundManager.instance.backGroundMusicPlay ();
			mainMenu.SetActive (true);
			Destroy (selectionMenuProp);
		}
		// Each of these four blocks runs when its source field is assigned, not when its copy
		// exists. A block shows the selection panel, puts its card back at the slot it zoomed from
		// in characterSelection with scale (25,25,0) and 8 degrees z rotation, and re-enables all
		// four colliders. It then destroys that character's gameplay copy.
		if (char1Gameplay != null) {
			selectionMenuProp.SetActive (true);
			GameObject.Find ("char1").transform.localPosition = new Vector3 (-100, 100, 0);
			GameObject.Find ("char1").transform.localScale = new Vector3 (25, 25, 0);
			GameObject.Find ("char1").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
			Destroy (char1GameplayProp);
		}
		if (char2Gameplay != null) {
			selectionMenuProp.SetActive (true);
			GameObject.Find ("char2").transform.localPosition = new Vector3 (100, 100, 0);
			GameObject.Find ("char2").transform.localScale = new Vector3 (25, 25, 0);
			GameObject.Find ("char2").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
			Destroy (char2GameplayProp);
		}
		if (char3Gameplay != null) {
			selectionMenuProp.SetActive (true);
			GameObject.Find ("char3").transform.localPosition = new Vector3 (-100, -140, 0);
			GameObject.Find ("char3").transform.localScale = new Vector3 (25, 25, 0);
			GameObject.Find ("char3").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
			Destroy (char3GameplayProp);
		}
		// For example, char4 returns to (100,-140,0), the same start position ZoomCharacter gives
		// its position tween.
		if (char4Gameplay != null) {
			selectionMenuProp.SetActive (true);
			GameObject.Find ("char4").transform.localPosition = new Vector3 (100, -140, 0);
			GameObject.Find ("char4").transform.localScale = new Vector3 (25, 25, 0);
			GameObject.Find ("char4").transform.localRotation = Quaternion.Euler(0f, 0f, 8f);
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = true;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = true; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = true;
			Destroy (char4GameplayProp);
		}
	}

	/// <summary>
	/// Passes this fixed string to Application.OpenURL, which asks the platform to open it.
	/// </summary>
	public void facebook(){
		Application.OpenURL ("facebook link here.");
	}

}
