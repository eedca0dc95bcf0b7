// Stand-in for the Unity engine's value types and math (UnityEngine): Vector2, Vector3, Color, Mathf,
// Random and Time, with only the members that the game's scripts call, behaving as Unity's do.
using System;
using System.Globalization;

namespace UnityEngine
{

	/// <summary>
	/// Holds the vectors, colours and math that the game's scripts use, with one shared random
	/// source and a clock whose time and delta the host's frames set.
	/// </summary>
	public struct Vector2
	{

		public float x;
		public float y;

		public Vector2(float _x, float _y)
		{

			x = _x;
			y = _y;

		}

		public static implicit operator Vector3(Vector2 _vector) { return new Vector3(_vector.x, _vector.y, 0f); }
		public static implicit operator Vector2(Vector3 _vector) { return new Vector2(_vector.x, _vector.y); }

		/// <summary>
		/// Prints three components with z as 0, where Unity's Vector2 prints only x and y.
		/// </summary>
		public override string ToString() { return ((Vector3)this).ToString(); }

	}

	public struct Vector3
	{

		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

		public Vector3(float _x, float _y, float _z)
		{

			x = _x;
			y = _y;
			z = _z;

		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		/// <summary>
		/// Trailing zeros are dropped, where Unity prints a fixed number of decimals.
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }

	}

	public struct Color
	{

		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float _r, float _g, float _b, float _a = 1f)
		{

			r = _r;
			g = _g;
			b = _b;
			a = _a;

		}

		public static readonly Color white = new Color(1f, 1f, 1f);

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }

	}

	public static class Mathf
	{

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0f, 1f); }
		public static float Repeat(float t, float length) { return Clamp(t - (float)Math.Floor(t / length) * length, 0f, length); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }

		public static float MoveTowards(float current, float target, float maxDelta)
		{

			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;

		}

	}

	public static class Random
	{

		private static readonly System.Random s_random = new System.Random();

		//max is excluded
		public static int Range(int min, int max) { return s_random.Next(min, max); }

	}

	public static class Time
	{

		//scales deltaTime and WaitForSeconds; frames go on at 0
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }

	}

}
