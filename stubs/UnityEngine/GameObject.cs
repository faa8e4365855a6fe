// Stand-in for the engine's GameObject: a named node with a transform and components, found by
// name or path among the active objects of the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, isPrefab;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// A prefab asset and what hangs under it are not in the scene.
		/// </summary>
		internal bool inScene { get { return transform.parent == null ? !isPrefab : transform.parent.gameObject.inScene; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default (T);
		}

		/// <summary>
		/// Calls the named method, private ones too, on each script of this object.
		/// </summary>
		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour)
					received |= Engine.Call (component, methodName);
			if (!received)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Finds an active object of the scene by name; "a/b" finds b whose parent is a.
		/// </summary>
		public static GameObject Find (string name)
		{
			string [] path = name.Split ('/');
			foreach (GameObject candidate in Engine.objects)
				if (candidate.inScene && candidate.activeInHierarchy && Matches (candidate.transform, path, path.Length - 1))
					return candidate;
			return null;
		}

		static bool Matches (Transform transform, string [] path, int index)
		{
			return index < 0 || transform != null && transform.name == path [index] && Matches (transform.parent, path, index - 1);
		}
	}
}
