// Stand-in for the Unity engine: vectors, rotations, colours and the maths helpers that the scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public override string ToString () {
			return "(" + x.ToString ("0.00") + ", " + y.ToString ("0.00") + ")";
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x.ToString ("0.00") + ", " + y.ToString ("0.00") + ", " + z.ToString ("0.00") + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity {
			get { return new Quaternion { w = 1 }; }
		}

		// Degrees, applied in Unity's order: z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			double r = Math.PI / 360;
			double cx = Math.Cos (x * r), sx = Math.Sin (x * r);
			double cy = Math.Cos (y * r), sy = Math.Sin (y * r);
			double cz = Math.Cos (z * r), sz = Math.Sin (z * r);
			return new Quaternion {
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		// t is clamped to 0..1.
		public static Color Lerp (Color from, Color to, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () {
			// This prints the 0..255 byte form, as Color32 does. Unity's Color prints its float
			// components instead.
			return ((Color32)this).ToString ();
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		public static implicit operator Color32 (Color c) {
			return new Color32 (Byte (c.r), Byte (c.g), Byte (c.b), Byte (c.a));
		}

		static byte Byte (float f) {
			return (byte)Math.Round (Math.Clamp (f, 0f, 1f) * 255f);
		}

		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max) {
			return min < max ? source.Next (min, max) : min;
		}

		// Both ends are included, in either order.
		public static float Range (float min, float max) {
			return min + source.Next (0, 1000001) / 1000000f * (max - min);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute {
		public readonly float min, max;

		public RangeAttribute (float min, float max) {
			this.min = min;
			this.max = max;
		}
	}
}
