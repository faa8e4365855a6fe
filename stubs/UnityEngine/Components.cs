// Stand-in for the engine's components: Component, Behaviour, MonoBehaviour with Invoke,
// Transform, the renderers, the collider and the sound device's AudioSource and AudioClip.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the named method of this script once game time has run on by time seconds.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time, -1f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.Schedule (this, methodName, time, repeatRate);
		}
	}

	/// <summary>
	/// Local values only; setting parent keeps them. Enumerates the children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Quaternion localRotation;
		readonly List<Transform> children = new List<Transform> ();
		Transform mParent;

		public Transform parent {
			get { return mParent; }
			set {
				if (mParent != null)
					mParent.children.Remove (this);
				mParent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public string sortingLayerName;
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class BoxCollider : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// There is no sound device here: a source keeps what it plays and prints a line each time a
	/// clip starts.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine ("sound: " + name + " plays " + clip);
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			Console.WriteLine ("sound: " + name + " plays " + oneShot);
		}
	}
}
