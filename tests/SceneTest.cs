using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the scene that the start loads and drives it with the start's commands;
/// what the game prints (sounds, logs, addresses) is caught.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected SceneTest ()
	{
		Console.SetOut (output);
		Host.LoadScene ();
		Printed ();
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected static void Do (params string [] commands)
	{
		foreach (string command in commands)
			Host.Command (command);
	}

	/// <summary>
	/// The lines printed since the last call.
	/// </summary>
	protected string [] Printed ()
	{
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text.Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static void OpenPlayPanel (int number)
	{
		Do ("send GameManager MainCharacterScreen", "wait 0.1", "send char" + number + " ZoomCharacter", "wait 4.1");
	}

	protected static GameObject Find (string path)
	{
		return GameObject.Find (path);
	}
}
