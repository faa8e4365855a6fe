/*
 * Each of the four character cards on the selection screen carries this component and tells which
 * card it is from its GameObject name. ZoomCharacter shows that card's text and turns off all four
 * cards' colliders so nothing else can be picked. It draws the picked card above the rest and
 * tweens its scale, position and rotation from its grid slot to the centre. Four seconds later,
 * StartGameplay asks the gameplayProperties singleton to build that character's gameplay panel.
 * gameplayProperties.BackFunctionality undoes the position, scale, rotation and collider changes.
 */
using UnityEngine;

public class characterSelection : MonoBehaviour {
	/// <summary>
	/// Each Start overwrites this, so if several cards carry the component, the static field refers
	/// to whichever card's Start ran last.
	/// </summary>
	public static characterSelection instance;
	public GameObject char1;
	public GameObject char2;
	public GameObject char3;
	public GameObject char4;
	/// <summary>
	/// One label per card; Start hides all four, and ZoomCharacter turns on only the picked card's
	/// label.
	/// </summary>
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	private GameObject char1gameplayMenu;
	private GameObject char2gameplayMenu;
	private GameObject char3gameplayMenu;
	private GameObject char4gameplayMenu;
	private bool checkForClick;
	// Use this for initialization
	void Start () {
		instance = this;
		char1gameplayMenu = GameObject.Find ("MainGamePlayPanelForCharacter1");
		char2gameplayMenu = GameObject.Find ("MainGamePlayPanelForCharacter2");
		char3gameplayMenu = GameObject.Find ("MainGamePlayPanelForCharacter3");
		char4gameplayMenu = GameObject.Find ("MainGamePlayPanelForCharacter4");
		text1.SetActive (false);
		text2.SetActive (false);
		text3.SetActive (false);
		text4.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {



	}
	public void ZoomCharacter()
	{
		// The name check picks the branch; an object not named char1 to char4 matches none of
		// them, but still runs the tween steps below.
		if (this.gameObject.name == "char1") {
			text1.SetActive (true);
			// All four colliders are turned off so that no second card can start a zoom while this
			// one is animating; gameplayProperties turns all four back on when returning from
			// gameplay.
			this.gameObject.GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = false; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = false;
			// Picked sprite gets order 4 and its background 5, while the others get 2 and 3, so
			// both layers of the picked card outrank every layer of the other cards. For example,
			// picking char2 leaves char1, char3 and char4 at 2 and their backgrounds at 3.
			this.gameObject.GetComponent < SpriteRenderer>().sortingOrder = 4; 
			GameObject.Find ("char2").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char3").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char4").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			// The slash path finds the child named char1bg under the object named char1;
			// GameObject.Find only returns active objects.
			GameObject.Find (this.gameObject.name +"/char1bg").GetComponent < SpriteRenderer>().sortingOrder = 5; 
			GameObject.Find ("char2/char2bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char3/char3bg").GetComponent < SpriteRenderer>().sortingOrder = 3; 
			GameObject.Find ("char4/char4bg").GetComponent < SpriteRenderer>().sortingOrder = 3;

		} else if (this.gameObject.name == "char2") {
			text2.SetActive (true);
			this.gameObject.GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = false; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = false;
			this.gameObject.GetComponent < SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("char1").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char3").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char4").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find (this.gameObject.name +"/char2bg").GetComponent < SpriteRenderer>().sortingOrder = 5; 
			GameObject.Find ("char1/char1bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char3/char3bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char4/char4bg").GetComponent < SpriteRenderer>().sortingOrder = 3; 

		} else if (this.gameObject.name == "char3") {
			text3.SetActive (true);
			// Only the char3 branch plays a sound, through the SoundManager singleton.
			SoundManager.instance.GorillaSoundOnAudioSpurce3 ();
			this.gameObject.GetComponent < BoxCollider > ().enabled = false;
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = false; 
			GameObject.Find ("char4").GetComponent < BoxCollider >().enabled = false;
			this.gameObject.GetComponent < SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("char1").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char2").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char4").GetComponent < SpriteRenderer>().sortingOrder = 2;
			GameObject.Find (this.gameObject.name + "/char3bg").GetComponent < SpriteRenderer>().sortingOrder = 5; 
			GameObject.Find ("char1/char1bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char2/char2bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char4/char4bg").GetComponent < SpriteRenderer>().sortingOrder = 3; 

		} else if (this.gameObject.name == "char4") {
			text4.SetActive (true);
			this.gameObject.GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char1").GetComponent < BoxCollider >().enabled = false;
			GameObject.Find ("char2").GetComponent < BoxCollider >().enabled = false; 
			GameObject.Find ("char3").GetComponent < BoxCollider >().enabled = false;
			this.gameObject.GetComponent < SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("char1").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char2").GetComponent < SpriteRenderer>().sortingOrder = 2; 
			GameObject.Find ("char3").GetComponent < SpriteRenderer>().sortingOrder = 2;
			GameObject.Find (this.gameObject.name + "/char4bg").GetComponent < SpriteRenderer>().sortingOrder = 5; 
			GameObject.Find ("char1/char1bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char2/char2bg").GetComponent < SpriteRenderer>().sortingOrder = 3;
			GameObject.Find ("char3/char3bg").GetComponent < SpriteRenderer>().sortingOrder = 3; 

		}

		// ResetToBeginning comes before the new from and to values and PlayForward, so a card
		// zoomed before starts again from scale 25 and not from where the last run ended. x and y
		// grow from 25 to 62, and z stays at 1.
		this.gameObject.GetComponent < TweenScale>().ResetToBeginning();
		this.gameObject.GetComponent < TweenScale>().from = new Vector3(25,25,1);
		this.gameObject.GetComponent < TweenScale>().to = new Vector3(62,62,1);
		this.gameObject.GetComponent < TweenScale>().PlayForward();

		this.gameObject.GetComponent < TweenPosition>().ResetToBeginning();

		// Each start position is that card's grid slot; BackFunctionality in gameplayProperties
		// puts the card back at the same coordinates. For example, char3 moves from (-100,-140,0)
		// to (0,-23,0).
		if (this.gameObject.name == "char1") {	
			this.gameObject.GetComponent < TweenPosition>().from = new Vector3(-100,100,0);
		} else if (this.gameObject.name == "char2") {
			this.gameObject.GetComponent < TweenPosition>().from = new Vector3(100,100,0);
		} else if (this.gameObject.name == "char3") {
			this.gameObject.GetComponent < TweenPosition>().from = new Vector3(-100,-140,0);
		} else if (this.gameObject.name == "char4") {
			this.gameObject.GetComponent < TweenPosition>().from = new Vector3(100,-140,0);
		}

		this.gameObject.GetComponent < TweenPosition>().to = new Vector3(0,-23,0);
		this.gameObject.GetComponent < TweenPosition>().PlayForward();
		// The rotation tween keeps whatever from and to values it already has and is only
		// restarted here; going back sets the card's rotation to 8 degrees about z.
		this.gameObject.GetComponent < TweenRotation>().ResetToBeginning();
		this.gameObject.GetComponent < TweenRotation>().PlayForward();
		checkForClick = true;
		// Invoke looks up the method by its string name, so renaming StartGameplay without
		// changing this string stops gameplay from starting. The 4 second delay is fixed and does
		// not read the tweens' durations.
		Invoke ("StartGameplay",4f);
	}
	/// <summary>
	/// Calls the StartChar method that matches this card's name; gameplayProperties.instance has to
	/// be set by its Start before this runs.
	/// </summary>
	public void StartGameplay()
	{
		if (this.gameObject.name == "char1") {
			gameplayProperties.instance.StartChar1 ();
		} else if (this.gameObject.name == "char2") {
			gameplayProperties.instance.StartChar2 ();
		} else if (this.gameObject.name == "char3") {
			gameplayProperties.instance.StartChar3 ();
		} else if (this.gameObject.name == "char4") {
			gameplayProperties.instance.StartChar4 ();
		}
	}
}
