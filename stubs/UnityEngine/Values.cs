// Stand-in for the engine's Vector3 and Quaternion; the Quaternion keeps only its Euler angles.
namespace UnityEngine
{
	/// <summary>
	/// Lerp here leaves t unclamped, unlike Unity's Vector3.Lerp, which clamps t to 0..1.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return new Vector3 (a.x * (1f - t) + b.x * t, a.y * (1f - t) + b.y * t, a.z * (1f - t) + b.z * t);
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("0.###") + ", " + y.ToString ("0.###") + ", " + z.ToString ("0.###") + ")";
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}
}
