// Stand-in for the game engine's value types and helpers (Vector3, Color, Rect, LayerMask, ForceMode,
// Mathf, Random, Physics), with a plain rotation behind Transform; not the engine.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : new Vector3(0, 0, 0); } }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	// A unit quaternion; Euler angles in degrees apply Z, then X, then Y, as the engine does.
	internal struct Rotation
	{
		float w, x, y, z;

		Rotation(float w, float x, float y, float z)
		{
			this.w = w;
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal static readonly Rotation identity = new Rotation(1, 0, 0, 0);

		internal static Rotation AxisAngle(Vector3 axis, float radians)
		{
			Vector3 a = axis.normalized * (float)System.Math.Sin(radians / 2);
			return new Rotation((float)System.Math.Cos(radians / 2), a.x, a.y, a.z);
		}

		internal static Rotation Euler(Vector3 degrees)
		{
			float toRadians = (float)System.Math.PI / 180;
			return AxisAngle(new Vector3(0, 1, 0), degrees.y * toRadians) * AxisAngle(new Vector3(1, 0, 0), degrees.x * toRadians)
				* AxisAngle(new Vector3(0, 0, 1), degrees.z * toRadians);
		}

		internal Vector3 ToEuler()
		{
			float m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
			float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
			return new Vector3(Degrees(System.Math.Asin(System.Math.Clamp(-m12, -1, 1))), Degrees(System.Math.Atan2(m02, m22)), Degrees(System.Math.Atan2(m10, m11)));
		}

		static float Degrees(double radians)
		{
			double degrees = radians * 180 / System.Math.PI;
			return (float)(degrees < -1e-4 ? degrees + 360 : System.Math.Max(degrees, 0));
		}

		internal Rotation Inverse() { return new Rotation(w, -x, -y, -z); }

		internal Vector3 Rotate(Vector3 v)
		{
			Rotation r = this * new Rotation(0, v.x, v.y, v.z) * Inverse();
			return new Vector3(r.x, r.y, r.z);
		}

		public static Rotation operator *(Rotation a, Rotation b)
		{
			return new Rotation(a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z, a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public enum ForceMode { Force, VelocityChange }

	public static class Mathf
	{
		public static float Abs(float f) { return System.Math.Abs(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Physics
	{
		// The only ground is the plane y = 0: true when the segment reaches it.
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			// The layerMask argument is not used and no colliders are tested; the engine hits only
			// colliders on the masked layers.
			Vector3 end = origin + direction.normalized * maxDistance;
			return origin.y * end.y <= 0;
		}
	}
}
