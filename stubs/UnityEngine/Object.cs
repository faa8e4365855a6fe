// Stand-in for the engine's UnityEngine.Object: a name, Instantiate, a Destroy that takes effect
// at the end of the frame, and the implicit bool that is false for null or destroyed objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName;
		internal bool destroyed;

		public virtual string name { get { return mName; } set { mName = value; } }

		public static implicit operator bool (Object obj) { return obj != null && !obj.destroyed; }

		public override string ToString () { return name; }

		/// <summary>
		/// Copies a game object's whole tree with its components and their field values, names the
		/// copy "<name>(Clone)" and points each copied field that referred into the tree at the copy.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			var map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			GameObject copy = Copy ((GameObject)original, map);
			copy.name = original.name + "(Clone)";
			foreach (object item in map.Values)
				if (item is Component && !(item is Transform))
					for (Type type = item.GetType (); type != typeof (Object); type = type.BaseType)
						foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							field.SetValue (item, Remap (field.GetValue (item), map));
			return copy;
		}

		static GameObject Copy (GameObject source, Dictionary<object, object> map)
		{
			var copy = new GameObject (source.name);
			copy.active = source.active;
			map [source] = copy;
			map [source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component component in source.components) {
				var clone = (Component)component.MemberwiseClone ();
				copy.components.Add (clone);
				map [component] = clone;
			}
			foreach (Transform child in source.transform)
				Copy (child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		static object Remap (object value, Dictionary<object, object> map)
		{
			if (value is Object && map.TryGetValue (value, out object copy))
				return copy;
			if (value is Array array) {
				var copies = (Array)array.Clone ();
				for (int i = 0; i < copies.Length; i++)
					copies.SetValue (Remap (copies.GetValue (i), map), i);
				return copies;
			}
			if (value is IList list) {
				var copies = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list)
					copies.Add (Remap (item, map));
				return copies;
			}
			return value;
		}

		public static void Destroy (Object obj)
		{
			if (obj is GameObject gameObject && gameObject)
				Engine.doomed.Add (gameObject);
		}
	}
}
