// Stand-in for the Unity engine (UnityEngine): sound, physics, cameras, animation, resources,
// immediate-mode GUI, coroutine yields and UnityEngine.UI.Text, with the members the game's scripts
// call. Nothing is drawn or heard: a sound played prints a line `sound <clip>`.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		/// <summary>A disabled source, or one on an inactive object, plays nothing.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
				Console.WriteLine("sound " + clip?.name + (mute ? " (muted)" : ""));
		}

		/// <summary>One-shot sounds end at once here, so there is nothing left to stop.</summary>
		public void Stop() { }
	}

	public enum ForceMode { Acceleration }

	/// <summary>The engine moves each active body by its velocity every frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>Acceleration for one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force * 0.02f; }
	}

	/// <summary>A box of size around the object's position.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>Orthographic: the camera's position is the screen's centre, and orthographicSize
	/// world units reach from there to the top edge.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float pixels = Screen.height / 2f / orthographicSize;
			Vector3 d = p - transform.position;
			return new Vector3(Screen.width / 2f + d.x * pixels, Screen.height / 2f + d.y * pixels, d.z);
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The name of the clip last faded to.</summary>
		public string clip;

		public void CrossFade(string animation, float fadeLength) { clip = animation; }
	}

	public static class Resources
	{
		/// <summary>What the scene registered under that name with Engine.AddResource, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			return Engine.resources.TryGetValue(path, out Object found) && systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}
	}

	public class GUIStyle { }

	public static class GUI
	{
		/// <summary>Kept with the object whose OnGUI draws it, until the next frame's OnGUI.</summary>
		public static void Label(Rect position, string text, GUIStyle style) { Engine.AddLabel(text); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
