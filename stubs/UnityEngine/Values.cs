// Engine stand-in, not Unity: its value types, maths, time, key codes and log, with only the
// members that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static int Abs(int value)
		{
			return Math.Abs(value);
		}

		// t is clamped to 0..1, as in Unity.
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Unity's numbers for the keys used.
	public enum KeyCode
	{
		None = 0,
		Space = 32
	}
}
