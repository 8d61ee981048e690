// Stand-in for the Unity engine (UnityEngine): its value types and static services (vectors,
// maths, time, saved preferences, the application, the screen, input, attributes) with the
// members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float length = d.magnitude;
			return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	/// <summary>Carries only Euler angles.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect r && r == this; }
		public override int GetHashCode() { return HashCode.Combine(x, y, width, height); }
	}

	public static class Mathf
	{
		/// <summary>
		/// Math.Clamp throws when min is greater than max; Unity's Mathf.Clamp returns a value
		/// without throwing.
		/// </summary>
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float value { get { return (float)generator.NextDouble(); } }
		public static float Range(float min, float max) { return min + value * (max - min); }
	}

	/// <summary>Scaled time: time and deltaTime stand still while timeScale is 0.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get { return 1f / Engine.FramesPerSecond; } }
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		/// <summary>The scene is built at the next frame; names match without regard to case.</summary>
		public static void LoadLevel(string name) { Engine.RequestScene(name); }
		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.QuitRequested = true;
		}
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 pixels, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
	}

	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so adding a component here does not also add the required one as
		/// Unity does.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
