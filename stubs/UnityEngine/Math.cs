// Stand-in for the Unity engine, which is not on these machines: the vector, colour and
// rectangle types and the math the project's scripts, the example and the tests call.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2 ( float x, float y ) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 ( Vector3 v ) {
			return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 ( Vector2 v ) {
			return new Vector3 (v.x, v.y, 0);
		}

		public override string ToString ( ) {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	/// <summary>
	/// No == here; Unity's Vector3 == compares within a small tolerance.
	/// </summary>
	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 ( float x, float y, float z ) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public float magnitude { get { return (float)Math.Sqrt (Dot (this, this)); } }

		public Vector3 normalized {
			get {
				float length = magnitude;
				return length > 1E-05f ? this / length : zero;
			}
		}

		public static Vector3 operator + ( Vector3 a, Vector3 b ) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - ( Vector3 a, Vector3 b ) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * ( Vector3 a, float d ) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator * ( float d, Vector3 a ) {
			return a * d;
		}

		public static Vector3 operator / ( Vector3 a, float d ) {
			return new Vector3 (a.x / d, a.y / d, a.z / d);
		}

		public static float Dot ( Vector3 a, Vector3 b ) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static float Distance ( Vector3 a, Vector3 b ) {
			return (a - b).magnitude;
		}

		/// <summary>
		/// The part of vector that lies along onNormal.
		/// </summary>
		public static Vector3 Project ( Vector3 vector, Vector3 onNormal ) {
			float square = Dot (onNormal, onNormal);
			return square < float.Epsilon ? zero : onNormal * (Dot (vector, onNormal) / square);
		}

		public static Vector3 Scale ( Vector3 a, Vector3 b ) {
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public override string ToString ( ) {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector4 {

		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4 ( float x, float y, float z, float w ) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Only this way round here; Unity also converts a Color to a Vector4.
		/// </summary>
		public static implicit operator Color ( Vector4 v ) {
			return new Color (v.x, v.y, v.z, v.w);
		}
	}

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color ( float r, float g, float b, float a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color blue { get { return new Color (0, 0, 1, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color cyan { get { return new Color (0, 1, 1, 1); } }

		public override string ToString ( ) {
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Rect {

		public float x;
		public float y;
		public float width;
		public float height;

		public Rect ( float x, float y, float width, float height ) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds {

		public Vector3 center;
		public Vector3 extents;

		public Bounds ( Vector3 center, Vector3 size ) {
			this.center = center;
			extents = size * 0.5f;
		}

		public Vector3 size { get { return extents * 2; } }
	}

	public static class Mathf {

		/// <summary>
		/// From a to b by t, with t clamped to 0..1.
		/// </summary>
		public static float Lerp ( float a, float b, float t ) {
			return a + (b - a) * Math.Max (0f, Math.Min (1f, t));
		}

		public static float Abs ( float f ) {
			return Math.Abs (f);
		}
	}
}
