// Stand-in for the engine's player loop and loaded scene: the objects, game time, key presses,
// and the frame that runs Start, Update, the due Invokes and the deferred Destroys. The host
// (example/) and the tests drive it; the game's scripts never call it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>
		/// Game time in seconds and the length of the frame that runs.
		/// </summary>
		public static double time;
		public static float deltaTime;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<Pending> invokes = new List<Pending> ();

		/// <summary>
		/// Empties the scene and sets game time back to 0.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			doomed.Clear ();
			keysPressed.Clear ();
			started.Clear ();
			invokes.Clear ();
			time = 0;
			quit = false;
		}

		/// <summary>
		/// A prefab asset: not in the scene, so Find does not see it and its scripts do not run.
		/// </summary>
		public static GameObject Prefab (string name)
		{
			return new GameObject (name) { isPrefab = true };
		}

		public static List<GameObject> Roots ()
		{
			return objects.FindAll (o => o.inScene && o.transform.parent == null);
		}

		public static void PressKey (KeyCode key)
		{
			keysPressed.Add (key);
		}

		public static void RunFrame (float step)
		{
			time += step;
			deltaTime = step;
			keysDown.UnionWith (keysPressed);
			keysPressed.Clear ();
			var behaviours = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects)
				if (gameObject.inScene && gameObject.activeInHierarchy)
					foreach (Component component in gameObject.components)
						if (component is MonoBehaviour behaviour && behaviour.enabled)
							behaviours.Add (behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
				if (started.Add (behaviour))
					Call (behaviour, "Start");
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour && behaviour.gameObject.activeInHierarchy)
					Call (behaviour, "Update");
			List<Pending> due = invokes.FindAll (p => p.due <= time);
			due.Sort ((a, b) => a.due.CompareTo (b.due));
			foreach (Pending pending in due) {
				if (pending.rate < 0f)
					invokes.Remove (pending);
				else
					pending.due += pending.rate;
				if (pending.target)
					Call (pending.target, pending.method);
			}
			foreach (GameObject gameObject in doomed)
				if (gameObject) {
					gameObject.transform.parent = null;
					Kill (gameObject);
				}
			doomed.Clear ();
			invokes.RemoveAll (p => !p.target);
			keysDown.Clear ();
		}

		static void Kill (GameObject gameObject)
		{
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
				component.destroyed = true;
			objects.Remove (gameObject);
			foreach (Transform child in gameObject.transform)
				Kill (child.gameObject);
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float rate)
		{
			invokes.Add (new Pending { target = target, method = method, due = time + delay, rate = rate });
		}

		/// <summary>
		/// Calls a method with no parameters by name, private ones too; an exception it throws is
		/// printed, as the engine logs it, and the frame goes on. False when there is no such method.
		/// </summary>
		internal static bool Call (object target, string method)
		{
			for (Type type = target.GetType (); type != null; type = type.BaseType) {
				MethodInfo info = type.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (info == null)
					continue;
				try {
					info.Invoke (target, null);
				} catch (TargetInvocationException e) {
					Console.WriteLine (e.InnerException);
				}
				return true;
			}
			return false;
		}
	}
}
