// Stand-in for the Unity engine (UnityEngine), which runs only inside Unity's editor and players:
// its object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform) with the
// members the game's scripts call. Engine.cs runs the frame loop that calls the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False for null and, as in Unity, for an object that has been destroyed.</summary>
		public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

		public static void Destroy(Object obj, float t = 0f) { Engine.Destroy(obj, t); }

		/// <summary>Clones a GameObject with its children and components into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, because any other Object fails this cast;
			// Unity's Instantiate also takes a component and returns that component's clone.
			GameObject clone = ((GameObject)original).Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Refresh(clone);
			return clone;
		}

		/// <summary>The components of that type on active objects, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.objects.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } }

		/// <summary>
		/// Only a whole name matches here, unlike Unity's Find, which also takes a path with
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Refresh(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetFlags(state);
			Engine.Refresh(this);
		}

		void SetFlags(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.SetFlags(state);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() where T : Component { return transform.GetComponentInChildren<T>(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Refresh(this);
			return component;
		}

		public void SendMessage(string methodName, params object[] args) { Engine.Send(this, methodName, args); }

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localEulerAngles = transform.localEulerAngles;
			// Each component after the Transform is copied field by field, non-serialized fields
			// included, and references into the original hierarchy keep pointing there; Unity's
			// Instantiate copies serialized data and remaps such references to the clone.
			foreach (Component c in components.Skip(1))
			{
				Component copy = (Component)c.Copy();
				copy.gameObject = clone;
				if (copy is MonoBehaviour m) m.awoken = m.notified = m.started = false;
				clone.components.Add(copy);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>Depth first, this object first; inactive objects are passed over.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!gameObject.activeInHierarchy) return null;
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found) break;
				found = child.GetComponentInChildren<T>();
			}
			return found;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, notified, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, false); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }

		/// <summary>Calls the method after time seconds of scaled time, even if the object is inactive then.</summary>
		public void Invoke(string methodName, float time) { Engine.StartCoroutine(this, Later(methodName, time), true); }

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}
	}

	/// <summary>Position is the parent's position plus localPosition; rotation is kept as Euler angles.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Only the parent's position is added, so a parent's rotation and scale do not affect
			// the child here; in Unity they turn and scale the local offset.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles
		{
			// World angles are the per-axis sum of the parent's and the local Euler angles,
			// whereas Unity composes the two rotations.
			get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Vector3 e = localEulerAngles + axis * angle;
			localEulerAngles = new Vector3(e.x % 360f, e.y % 360f, e.z % 360f);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position += TransformDirection(new Vector3(x, y, z)); }

		/// <summary>Rotates a direction as Unity does: about z, then x, then y.</summary>
		public Vector3 TransformDirection(Vector3 d)
		{
			Vector3 e = eulerAngles * (float)(Math.PI / 180);
			float x = d.x * MathF.Cos(e.z) - d.y * MathF.Sin(e.z);
			float y = d.x * MathF.Sin(e.z) + d.y * MathF.Cos(e.z);
			float z = y * MathF.Sin(e.x) + d.z * MathF.Cos(e.x);
			y = y * MathF.Cos(e.x) - d.z * MathF.Sin(e.x);
			return new Vector3(x * MathF.Cos(e.y) + z * MathF.Sin(e.y), y, z * MathF.Cos(e.y) - x * MathF.Sin(e.y));
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.magnitude == 0f) return;
			float toDegrees = (float)(180 / Math.PI);
			eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0f);
		}

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}
}
