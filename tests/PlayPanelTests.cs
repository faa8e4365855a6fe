/*
 * Checks the play panels that OpenPlayPanel opens: the fourth panel's game over after ten counts,
 * the lamp switching, a released tool springing back and where each character's eye copies hang.
 * Each test drives the scene with Host commands, then checks what Find sees, what was printed and
 * component fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayPanelTests : SceneTest
{
	[Fact]
	public void TheTenthFixEndsTheGameOneSecondLater ()
	{
		OpenPlayPanel (4);
		for (int i = 0; i < 9; i++)
			Do ("send GameOver IncreaseCountByOne");
		Do ("wait 2");
		Assert.NotNull (Find ("Tools"));
		Assert.Null (Find ("GameOverThings"));
		// The end comes between 0.9 and 1.1 seconds after the tenth count: the tools are still
		// there at 0.9 and gone by 1.1.
		Do ("send GameOver IncreaseCountByOne", "wait 0.9");
		Assert.NotNull (Find ("Tools"));
		Do ("wait 0.2");
		Assert.Null (Find ("Tools"));
		Assert.Null (Find ("CharacterAndItsProbs"));
		Assert.NotNull (Find ("GameOverThings"));
		Do ("wait 3");
		// Assert.Single with a value demands exactly one such line in everything printed since the
		// scene loaded.
		Assert.Single (Printed (), "sound: AudioSource1 plays gameCompleteSound");
	}

	[Fact]
	public void TheLampSwitchesEachTimeWithTheSwitchSound ()
	{
		OpenPlayPanel (1);
		// Clears what opening the panel printed, so only the two switch sounds are compared.
		Printed ();
		Do ("send Lamp TurnOffLight");
		Assert.Null (Find ("Lamp/Light"));
		Assert.NotNull (Find ("Lamp/LampOff"));
		Do ("send Lamp TurnOffLight");
		Assert.NotNull (Find ("Lamp/Light"));
		Assert.Null (Find ("Lamp/LampOff"));
		Assert.Equal (new [] { "sound: AudioSource2 plays lightSwitch", "sound: AudioSource2 plays lightSwitch" }, Printed ());
	}

	[Theory]
	[InlineData ("ToothBrush", false)]
	[InlineData ("FungusCleaner", true)]
	public void AReleasedToolSpringsBack (string name, bool keepsItsSound)
	{
		OpenPlayPanel (2);
		Transform tool = Find (name).transform;
		Vector3 home = tool.localPosition;
		SpriteRenderer sprite = tool.GetComponent<SpriteRenderer> ();
		Do ("send " + name + " IncreaseTheLayerSortingOrder", "move " + name + " 30 40 0", "send SoundManager BrushSound");
		Assert.Equal (8, sprite.sortingOrder);
		// At 0.4 seconds after release the tool is still at order 8 and away from home. Its order
		// is back to 5 by 0.6 seconds and its position home by 0.8.
		Do ("send " + name + " ReleaseAndReposition", "wait 0.4");
		Assert.Equal (8, sprite.sortingOrder);
		Assert.NotEqual (home, tool.localPosition);
		Do ("wait 0.2");
		Assert.Equal (5, sprite.sortingOrder);
		Do ("wait 0.2");
		Assert.Equal (home, tool.localPosition);
		Assert.Equal (keepsItsSound, SoundManager.instance.audioSource2.isPlaying);
	}

	[Theory]
	[InlineData (1, 0f, 1.255f, 1f, 0f, 1.422f, 1f)]
	[InlineData (2, 0.015f, 0.85f, 1f, 0.015f, 1f, 1f)]
	[InlineData (3, 0f, 0.669f, 1.15f, 0.04f, 0.7f, 1f)]
	[InlineData (4, -0.014f, 0.71f, 1f, -0.056f, 0.766f, 1f)]
	public void EyeCopiesHangWhereTheirCharacterSetsThem (int number, float x0, float y0, float height0, float x1, float y1, float height1)
	{
		OpenPlayPanel (number);
		// A copy every 2 to 14 seconds: long enough for both variants to show.
		Do ("wait 300");
		Transform [] eyes = Find ("forCharacter" + number + "/Eyes").transform.Cast<Transform> ().ToArray ();
		Assert.Equal (2, eyes.Select (e => e.name).Distinct ().Count ());
		foreach (Transform eye in eyes) {
			// Any copy not named Eye0(Clone) is checked against the second variant's values.
			bool first = eye.name == "Eye0(Clone)";
			Assert.Equal (first ? new Vector3 (x0, y0, 0) : new Vector3 (x1, y1, 0), eye.localPosition);
			Assert.Equal (first ? height0 : height1, eye.localScale.y);
		}
	}
}
