/*
 * Checks the moves between screens: from the main menu to the selection panel and back, a picked
 * character zooming into its play panel, going back from a play panel, Escape, the link and rating
 * buttons, and the draw-order helpers. Each test starts from the scene LoadScene builds and works
 * through Host commands and printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void PlayOpensTheSelectionPanelAndItsBackButtonLeadsBack ()
	{
		// Destroys take effect only at the end of a frame, so a frame must run before Find stops
		// seeing a removed screen.
		Do ("send GameManager MainCharacterScreen", "wait 0.1");
		GameObject panel = Find ("MainCharacterSelectionPanel(Clone)");
		Assert.Equal ("GameManager", panel.transform.parent.name);
		Assert.Null (Find ("MainMenu"));
		Assert.Null (Find ("DialogPanel"));
		Assert.Contains ("sound: AudioSource2 plays button", Printed ());
		Do ("send PreviousButton OnClick", "wait 0.1");
		Assert.NotNull (Find ("MainMenu"));
		// The held reference turns false only once the object is destroyed, which tells removal
		// apart from mere deactivation.
		Assert.False (panel);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	public void PickingACharacterZoomsItThenOpensItsPlayPanel (int number)
	{
		string name = "char" + number;
		Do ("send GameManager MainCharacterScreen", "wait 0.1", "send " + name + " ZoomCharacter", "wait 3.8");
		Assert.Equal (new [] { "text" + number }, new [] { "text1", "text2", "text3", "text4" }.Where (t => Find (t) != null));
		foreach (int other in new [] { 1, 2, 3, 4 }) {
			Assert.False (Find ("char" + other).GetComponent<BoxCollider> ().enabled);
			// The picked character gets order 4 and its background 5. Every other character gets 2
			// and 3, and all colliders are off.
			Assert.Equal (other == number ? 4 : 2, Find ("char" + other).GetComponent<SpriteRenderer> ().sortingOrder);
			Assert.Equal (other == number ? 5 : 3, Find ("char" + other + "/char" + other + "bg").GetComponent<SpriteRenderer> ().sortingOrder);
		}
		Assert.Equal (new Vector3 (62, 62, 1), Find (name).transform.localScale);
		Assert.Equal (new Vector3 (0, -23, 0), Find (name).transform.localPosition);
		Assert.Equal (number == 3, Printed ().Contains ("sound: AudioSource3 plays gorillaSound"));
		Assert.Null (Find ("MainGamePlayPanelForCharacter" + number + "(Clone)"));
		// The play panel appears between 3.8 and 4.1 seconds after the pick; 4.1 is the wait
		// OpenPlayPanel uses.
		Do ("wait 0.3");
		Assert.NotNull (Find ("MainGamePlayPanelForCharacter" + number + "(Clone)"));
		Assert.Null (Find ("MainCharacterSelectionPanel(Clone)"));
	}

	[Fact]
	public void BackFromAPlayPanelReturnsToTheMainMenuAndRestartsTheMusic ()
	{
		OpenPlayPanel (2);
		GameObject panel = Find ("MainGamePlayPanelForCharacter2(Clone)");
		// The parent's first child is taken as the selection panel's copy, so the test can check
		// that it was destroyed too.
		GameObject selection = panel.transform.parent.Cast<Transform> ().First ().gameObject;
		// Sounds are started on AudioSource2 and AudioSource3 so that the back click can be seen
		// stopping them.
		Do ("send SoundManager BrushSound", "send SoundManager GorillaSoundOnAudioSpurce3", "wait 0.1");
		Printed ();
		Do ("send PreviousButton OnClick", "wait 0.02");
		Assert.NotNull (Find ("MainMenu"));
		Assert.False (panel);
		Assert.False (selection);
		Assert.False (SoundManager.instance.audioSource2.isPlaying);
		Assert.False (SoundManager.instance.audioSource3.isPlaying);
		Assert.Equal (new [] { "sound: SoundManager plays buttonClick", "sound: AudioSource1 plays backGroundMusic" }, Printed ());
	}

	[Fact]
	public void EscapeGoesBackOnInnerScreensAndQuitsOnTheMainMenu ()
	{
		// A pressed key counts only during the next frame, so each key command is followed by a
		// wait.
		Do ("send GameManager MainCharacterScreen", "wait 0.1", "key Escape", "wait 0.1");
		Assert.NotNull (Find ("MainMenu"));
		Assert.Null (Find ("MainCharacterSelectionPanel(Clone)"));
		OpenPlayPanel (1);
		Do ("key Escape", "wait 0.1");
		Assert.NotNull (Find ("MainMenu"));
		Assert.Null (Find ("MainGamePlayPanelForCharacter1(Clone)"));
		Assert.False (Engine.quit);
		Do ("key Escape", "wait 0.1");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LinksOpenTheirAddressesAndCancelRestoresTheMenu ()
	{
		Do ("send GameManager facebook", "send Rating DisplayingPanelOnScreen", "send CrossButton CrossFn");
		Assert.Equal (new [] { "open URL: facebook link here.", "open URL: Link here.", "yo" }, Printed ());
		RatingPurposeScript rating = Find ("Rating").GetComponent<RatingPurposeScript> ();
		GameObject playButton = Find ("MainPlayButton");
		playButton.SetActive (false);
		rating.shareItPhoto.SetActive (false);
		rating.panelForReview.SetActive (true);
		Do ("send Rating cancelBtn");
		Assert.True (playButton.activeSelf);
		Assert.True (rating.shareItPhoto.activeSelf);
		Assert.False (rating.panelForReview.activeSelf);
		// With shareItPhoto null, cancelBtn must still hide the review panel.
		rating.shareItPhoto = null;
		rating.panelForReview.SetActive (true);
		Do ("send Rating cancelBtn");
		Assert.False (rating.panelForReview.activeSelf);
	}

	[Fact]
	public void DrawOrderHelpersSetTheirRenderers ()
	{
		// No command runs here: the first frame that LoadScene ran has already set these orders
		// and layers.
		Renderer title = Find ("MainMenu/Title").GetComponent<Renderer> ();
		Renderer sparkles = Find ("MainMenu/Sparkles").GetComponent<Renderer> ();
		Assert.Equal ((1, "Default"), (title.sortingOrder, title.sortingLayerName));
		Assert.Equal ((5, "new"), (sparkles.sortingOrder, sparkles.sortingLayerName));
	}
}
