// Stand-in for the Unity engine: the math types, with the operators that the scripts use.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return MathF.Sqrt(x * x + y * y); } }
		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns a zero vector when the
		/// vector is too small to normalize.
		/// </summary>
		public Vector2 normalized { get { return this / magnitude; } }

		public static Vector2 operator * (Vector2 v, float f) {
			return new Vector2(v.x * f, v.y * f);
		}

		public static Vector2 operator / (Vector2 v, float f) {
			return new Vector2(v.x / f, v.y / f);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (float f, Vector3 v) {
			return new Vector3(f * v.x, f * v.y, f * v.z);
		}
	}

	// A turn about the z axis, the only one that a 2D scene makes.
	public struct Quaternion {
		float angle;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion FromToRotation (Vector3 from, Vector3 to) {
			return new Quaternion { angle = MathF.Atan2(to.y, to.x) - MathF.Atan2(from.y, from.x) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion { angle = a.angle + b.angle };
		}

		internal Vector3 Rotate (Vector3 v) {
			float cos = MathF.Cos(angle), sin = MathF.Sin(angle);
			return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}
	}

	public static class Mathf {
		public const float PI = MathF.PI;

		public static float Sin (float f) {
			return MathF.Sin(f);
		}

		public static int RoundToInt (float f) {
			return (int)MathF.Round(f);
		}
	}
}
