/*
 * Drives SoundManager through scripted scene commands. Each sound method is sent by name, and the
 * printed log must show one play line naming its source and clip. The tests also check that either
 * stop method clears looping on the second source. Finally, the GameManager toggle must zero both
 * volumes, suppress every play and show a MuteButton until it is pressed again.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
	// Each sound method of SoundManager, the source it plays on and its clip.
	static readonly string [][] sounds = {
		new [] { "backGroundMusicPlay", "AudioSource1", "backGroundMusic" },
		new [] { "PlayClickSound", "AudioSource2", "click" },
		new [] { "GorillaSoundOnAudioSpurce3", "AudioSource3", "gorillaSound" },
		new [] { "BrushSound", "AudioSource2", "brushSound" },
		new [] { "ButtonSound", "AudioSource2", "button" },
		new [] { "LightSwitchSound", "AudioSource2", "lightSwitch" },
		new [] { "MedicalDrillSound", "AudioSource2", "drill" },
		new [] { "RemovingChocolate", "AudioSource2", "chocolateRemoval" },
		new [] { "SprayingOnProblems", "AudioSource2", "sprinkle" },
		new [] { "SprayingOnProblemsFromwhitener", "AudioSource2", "sprinkle" },
		new [] { "BracesApplying", "AudioSource2", "applyBraces" },
		new [] { "SalivaCleaning", "AudioSource2", "salivaCleaner" },
		new [] { "FungusSolvingByInjection", "AudioSource2", "injectionOnFungus" },
		new [] { "RemovingBlackTeeth", "AudioSource2", "removingBlackTeeth" },
		new [] { "WinningSound", "AudioSource1", "gameCompleteSound" },
		new [] { "ButtonClick", "SoundManager", "buttonClick" },
	};

	[Fact]
	public void EachSoundPlaysItsClipOnItsSource ()
	{
		foreach (string [] sound in sounds) {
			Do ("send SoundManager " + sound [0]);
			// Exactly one line is expected per send, so an extra play or a missing one fails.
			Assert.Equal (new [] { "sound: " + sound [1] + " plays " + sound [2] }, Printed ());
		}
		SoundManager manager = SoundManager.instance;
		// WinningSound is sent after backGroundMusicPlay on the same source, so its clip replaces
		// the music and does not loop.
		Assert.Equal ("gameCompleteSound", manager.audioSource1.clip.name);
		Assert.False (manager.audioSource1.loop);
		// The drill is replayed before each stop method so that each one must clear a set loop on
		// its own.
		foreach (string stop in new [] { "loopingCancel", "StopSoundOnTools" }) {
			Do ("send SoundManager MedicalDrillSound");
			Assert.True (manager.audioSource2.loop);
			Do ("send SoundManager " + stop);
			Assert.False (manager.audioSource2.loop);
		}
	}

	[Fact]
	public void MuteSilencesUntilPressedAgain ()
	{
		SoundManager manager = SoundManager.instance;
		Do ("send GameManager SoundButtonOnOff", "wait 0.02");
		Assert.Equal ((0f, 0f), (manager.audioSource1.volume, manager.audioSource2.volume));
		Assert.NotNull (Find ("MuteButton"));
		// Discards earlier output so that the empty check covers only the muted sends.
		Printed ();
		foreach (string [] sound in sounds)
			Do ("send SoundManager " + sound [0]);
		Assert.Empty (Printed ());
		Do ("send GameManager SoundButtonOnOff", "wait 0.02");
		Assert.Equal ((1f, 1f), (manager.audioSource1.volume, manager.audioSource2.volume));
		Assert.Null (Find ("MuteButton"));
	}
}
