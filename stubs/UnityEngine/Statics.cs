// Stand-in for the engine's Input, Random, Debug and Application: keys come from the host, logs
// and opened addresses are printed (there is no browser here), and Quit marks the run as quit.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape,
	}

	public static class Input
	{
		/// <summary>
		/// True during the one frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keysDown.Contains (key);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open URL: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}
}
