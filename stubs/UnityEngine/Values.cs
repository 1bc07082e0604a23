// Stand-in for Unity's value types, enums and small helpers that the game's scripts use (Vector3, Ray,
// RaycastHit, Rect, Color, KeyCode, Mathf, Time and the like): the members they call.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// A point or size in world units, with settable x, y and z.
	/// </summary>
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	/// <summary>
	/// A half-line from origin along direction.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	/// <summary>
	/// What Physics.Raycast met.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
	}

	/// <summary>
	/// A screen rectangle in pixels.
	/// </summary>
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>
	/// A colour, each part from 0 to 1.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color blue
		{
			get { return new Color { b = 1, a = 1 }; }
		}
	}

	/// <summary>
	/// Keys the host can press.
	/// </summary>
	public enum KeyCode
	{
		None,
		Escape
	}

	/// <summary>
	/// What the game runs on; the host sets it.
	/// </summary>
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	/// <summary>
	/// How a sound fades with distance.
	/// </summary>
	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear
	}

	/// <summary>
	/// Where a label's text sits in its rectangle.
	/// </summary>
	public enum TextAnchor
	{
		UpperLeft,
		MiddleLeft
	}

	/// <summary>
	/// Float maths.
	/// </summary>
	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	/// <summary>
	/// A frame is one fixed step of 0.02 s.
	/// </summary>
	public static class Time
	{
		public static float deltaTime
		{
			get { return 0.02f; }
		}
	}
}
