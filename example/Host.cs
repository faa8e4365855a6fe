// The start: does the engine's part for the game's scripts. It builds in code the scene that the
// scripts expect (blank placeholders, no art), runs frames through the stand-in's frame loop and
// reads commands from standard input, one a line.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Length of one frame in seconds.
	/// </summary>
	public const float Step = 0.02f;

	/// <summary>
	/// Local positions of the four selection characters, taken by index: char1 gets (-100, 100, 0)
	/// and char4 gets (100, -140, 0). SelectionPanel reads indexes 0 to 3, so the array needs at
	/// least four entries.
	/// </summary>
	static readonly Vector3 [] slots = { new Vector3 (-100, 100, 0), new Vector3 (100, 100, 0), new Vector3 (-100, -140, 0), new Vector3 (100, -140, 0) };
	/// <summary>
	/// Names of the tool objects built under each play panel's Tools. The index also sets each
	/// tool's x as -200 + 50 * i, so ToothHoleCleaner sits at -200 and BlackTeethRemover at 200.
	/// </summary>
	static readonly string [] tools = { "ToothHoleCleaner", "ToothBrush", "ToothChocolatePlucker", "FoulCleaner", "GermCleaner", "Braces", "FungusCleaner", "SalivaCleaner", "BlackTeethRemover" };

	static void Main ()
	{
		LoadScene ();
		string line;
		// Reading stops at end of input or once Engine.quit is set, which Application.Quit does.
		// The flag is checked before each read, so no line after a quit runs.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// Builds a fresh scene and runs its first frame, so that every script has started.
	/// </summary>
	public static void LoadScene ()
	{
		// Reset clears the engine's lists and game time first, because every GameObject made
		// afterwards adds itself to Engine.objects in its constructor.
		Engine.Reset ();
		GameObject sound = new GameObject ("SoundManager");
		sound.AddComponent<AudioSource> ();
		SoundManager manager = sound.AddComponent<SoundManager> ();
		manager.audioSource1 = Child ("AudioSource1", sound).AddComponent<AudioSource> ();
		manager.audioSource2 = Child ("AudioSource2", sound).AddComponent<AudioSource> ();
		manager.audioSource3 = Child ("AudioSource3", sound).AddComponent<AudioSource> ();
		// Each public AudioClip field of SoundManager gets a clip named after the field, so
		// printed sound lines name the field, as in sound: AudioSource1 plays gameCompleteSound.
		foreach (FieldInfo field in typeof (SoundManager).GetFields ())
			if (field.FieldType == typeof (AudioClip))
				field.SetValue (manager, new AudioClip { name = field.Name });
		manager.muteBtn = new GameObject ("MuteButton");

		GameObject mainMenu = new GameObject ("MainMenu");
		GameObject title = Child ("Title", mainMenu);
		title.AddComponent<Renderer> ();
		title.AddComponent<SortingOrderOfText> ();
		GameObject sparkles = Child ("Sparkles", mainMenu);
		sparkles.AddComponent<ParticleSystem> ();
		sparkles.AddComponent<Renderer> ();
		sparkles.AddComponent<SortingOrderOfParticleSystem> ();

		gameplayProperties game = new GameObject ("GameManager").AddComponent<gameplayProperties> ();
		game.mainMenu = mainMenu;
		game.playButton = Child ("MainPlayButton", mainMenu);
		game.DialogPanel = new GameObject ("DialogPanel");
		// The selection panel, the two eye variants and the four play panels are prefabs. Find
		// does not see them and their scripts do not run; the tests find their copies under names
		// ending in (Clone).
		game.selectionMenu = SelectionPanel ();
		GameObject [] eyes = { Engine.Prefab ("Eye0"), Engine.Prefab ("Eye1") };
		game.char1Gameplay = PlayPanel (1, eyes);
		game.char2Gameplay = PlayPanel (2, eyes);
		game.char3Gameplay = PlayPanel (3, eyes);
		game.char4Gameplay = PlayPanel (4, eyes);

		RatingPurposeScript rating = new GameObject ("Rating").AddComponent<RatingPurposeScript> ();
		rating.panelForReview = new GameObject ("ReviewPanel");
		rating.shareItPhoto = new GameObject ("ShareItPhoto");
		GameObject cross = new GameObject ("CrossButton");
		cross.AddComponent<ScriptBackButton> ().crossButton = cross;
		// One frame of Step runs Start on each enabled script of the active in-scene objects and
		// sets game time to 0.02, so the first command meets started scripts.
		Engine.RunFrame (Step);
	}

	static GameObject SelectionPanel ()
	{
		GameObject panel = Engine.Prefab ("MainCharacterSelectionPanel");
		Child ("PreviousButton", panel).AddComponent<UIEventTrigger> ();
		// The four captions are made before the characters so that every characterSelection can
		// hold all four of them.
		GameObject [] captions = new GameObject [4];
		for (int i = 0; i < 4; i++)
			captions [i] = Child ("text" + (i + 1), panel);
		for (int i = 0; i < 4; i++) {
			GameObject character = Child ("char" + (i + 1), panel);
			characterSelection selection = character.AddComponent<characterSelection> ();
			selection.text1 = captions [0];
			selection.text2 = captions [1];
			selection.text3 = captions [2];
			selection.text4 = captions [3];
			character.AddComponent<BoxCollider> ();
			character.AddComponent<SpriteRenderer> ();
			character.AddComponent<TweenScale> ();
			character.AddComponent<TweenPosition> ();
			// The rotation tween starts from the same 8-degree tilt the transform is given below,
			// so sampling its beginning leaves the tilt unchanged.
			character.AddComponent<TweenRotation> ().from = new Vector3 (0, 0, 8);
			character.transform.localPosition = slots [i];
			character.transform.localScale = new Vector3 (25, 25, 0);
			character.transform.localRotation = Quaternion.Euler (0, 0, 8);
			Child ("char" + (i + 1) + "bg", character).AddComponent<SpriteRenderer> ();
		}
		return panel;
	}

	static GameObject PlayPanel (int number, GameObject [] eyes)
	{
		GameObject panel = Engine.Prefab ("MainGamePlayPanelForCharacter" + number);
		Child ("PreviousButton", panel).AddComponent<UIEventTrigger> ();
		GameObject character = Child ("CharacterAndItsProbs", panel);
		// The two eye variants go to the RandomEyesSetactive of the Eyes object, two levels under
		// CharacterAndItsProbs. The tests read the children of forCharacterN/Eyes.
		Child ("Eyes", Child ("forCharacter" + number, character)).AddComponent<RandomEyesSetactive> ().eyes = eyes;
		GameObject lamp = Child ("Lamp", panel);
		LampLightFunctioning lampLight = lamp.AddComponent<LampLightFunctioning> ();
		lampLight.light = Child ("Light", lamp);
		lampLight.lampOff = Child ("LampOff", lamp);
		GameObject toolBox = Child ("Tools", panel);
		for (int i = 0; i < tools.Length; i++) {
			GameObject tool = Child (tools [i], toolBox);
			tool.AddComponent<MovementOfTools> ();
			tool.AddComponent<TweenPosition> ();
			// Every tool starts at sorting order 5. The tests expect 8 while a tool is held and 5
			// again once it has sprung back.
			tool.AddComponent<SpriteRenderer> ().sortingOrder = 5;
			tool.transform.localPosition = new Vector3 (-200 + 50 * i, -250, 0);
		}
		// Only the fourth panel gets a GameOver object. It is wired to GameOverThings, the tool
		// box and the character.
		if (number == 4) {
			GameOverScriptChar4 gameOver = Child ("GameOver", panel).AddComponent<GameOverScriptChar4> ();
			gameOver.gameOverThings = Child ("GameOverThings", panel);
			gameOver.tools = toolBox;
			gameOver.characterAndItsProbs = character;
		}
		return panel;
	}

	/// <summary>
	/// The parent setter keeps local values, so positions set later are relative to the parent. A
	/// child of a prefab is out of the scene, like the prefab itself.
	/// </summary>
	static GameObject Child (string name, GameObject parent)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Runs one command: send PATH METHOD, move PATH X Y Z, key NAME, wait SECONDS or show.
	/// </summary>
	public static void Command (string line)
	{
		// Words are split on spaces, and a run of spaces counts as one. An empty or blank line has
		// no words and prints nothing.
		string [] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words [0] : "";
		// Enum.Parse throws ArgumentException for a name KeyCode lacks, such as anything but None
		// or Escape. float.Parse throws FormatException for a bad number. Exceptions thrown inside
		// a script's method are printed by Engine.Call instead of reaching here.
		try {
			// && binds tighter than ||, so send needs exactly three words and move exactly five.
			// Any other count falls through to unknown command.
			if (verb == "send" && words.Length == 3 || verb == "move" && words.Length == 5) {
				// Find takes a name or a path such as Lamp/Light and returns the first active
				// in-scene match in creation order.
				GameObject target = GameObject.Find (words [1]);
				if (target == null)
					Console.WriteLine ("not found: " + words [1]);
				else if (verb == "send")
					target.SendMessage (words [2]);
				else
					target.transform.localPosition = new Vector3 (Number (words [2]), Number (words [3]), Number (words [4]));
			} else if (verb == "key" && words.Length == 2)
				Engine.PressKey (Enum.Parse<KeyCode> (words [1]));
			else if (verb == "wait" && words.Length == 2)
				for (int frames = (int)Math.Round (Number (words [1]) / Step); frames > 0 && !Engine.quit; frames--)
					Engine.RunFrame (Step);
			else if (verb == "show" && words.Length == 1)
				foreach (GameObject root in Engine.Roots ())
					Show (root.transform, "");
			else if (words.Length > 0)
				Console.WriteLine ("unknown command: " + line);
		} catch (ArgumentException) {
			Console.WriteLine ("unknown key: " + line);
		} catch (FormatException) {
			Console.WriteLine ("not a number: " + line);
		}
	}

	/// <summary>
	/// The invariant culture makes the decimal point a dot whatever the machine's locale.
	/// </summary>
	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Prints an active object and its active descendants, indented two more spaces per level. An
	/// inactive object returns before its children, so its whole subtree is left out.
	/// </summary>
	static void Show (Transform transform, string indent)
	{
		if (!transform.gameObject.activeSelf)
			return;
		string line = indent + transform.name + " position " + transform.localPosition + " scale " + transform.localScale + " rotation " + transform.localRotation.eulerAngles;
		// GetComponent<Renderer> also matches a SpriteRenderer, so sprites print their order too.
		Renderer renderer = transform.GetComponent<Renderer> ();
		if (renderer != null)
			line += " order " + renderer.sortingOrder;
		BoxCollider collider = transform.GetComponent<BoxCollider> ();
		if (collider != null)
			line += collider.enabled ? " collider on" : " collider off";
		AudioSource source = transform.GetComponent<AudioSource> ();
		if (source != null)
			line += " sound " + source.clip + (source.isPlaying ? " playing" : " stopped") + (source.loop ? " loop" : "") + " volume " + source.volume;
		Console.WriteLine (line);
		foreach (Transform child in transform)
			Show (child, indent + "  ");
	}
}
