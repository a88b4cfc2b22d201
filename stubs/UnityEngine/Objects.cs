// A plain stand-in for the game engine's API (Unity 4), written for this project so the scripts
// can run without the engine: objects, components, transforms and scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Clones a GameObject: a new object "name(Clone)" with copies of its components and children.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>The old property: reads activeSelf, writes like SetActive.</summary>
		public bool active { get { return activeSelf; } set { SetActive(value); } }
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return null;
		}
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject o in Host.objects)
				if (o.tag == tag && o.activeInHierarchy) return o;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}
		/// <summary>This object's and its active children's, recursively.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}
		void Collect<T>(List<T> found) where T : Component
		{
			foreach (Component c in components)
				if (c is T) found.Add((T)c);
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf) child.gameObject.Collect(found);
		}

		/// <summary>A script added here gets Awake and Start at the start of the next frame.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Host.Call((MonoBehaviour)c, methodName, value);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject o = new GameObject(parent == null ? name + "(Clone)" : name);
			o.tag = tag;
			o.activeSelf = activeSelf;
			o.transform.parent = parent;
			o.transform.localPosition = transform.localPosition;
			o.transform.localRotation = transform.localRotation;
			o.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (c != transform) o.components.Add(c.CloneFor(o));
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Clone(o.transform);
			return o;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		internal virtual Component CloneFor(GameObject o)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = o;
			return c;
		}
	}

	/// <summary>World position is the parent's world position plus localPosition; the parent's rotation does not move children.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Turns by these Euler degrees about its own axes.</summary>
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script. Messages (Awake, Start, Update, ...) and Invoke and coroutine targets are found by
	/// name on the script's class and its base classes, private ones too.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component CloneFor(GameObject o)
		{
			MonoBehaviour c = (MonoBehaviour)base.CloneFor(o);
			c.awoken = c.started = false;
			return c;
		}

		public static void print(object message) { Console.WriteLine(message); }

		/// <summary>Calls the method after delay seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Pending(this, methodName, Host.now + time)); }

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Start(new Coroutine(this, null, routine)); }
		public Coroutine StartCoroutine(string methodName)
		{
			return Host.Start(new Coroutine(this, methodName, (IEnumerator)Host.Call(this, methodName, null)));
		}
		/// <summary>Stops every coroutine of this script started by this name, the running one too.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Host.coroutines.ToArray())
				if (c.owner == this && c.name == methodName) Host.Stop(c);
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly string name;
		internal readonly IEnumerator routine;
		internal double wakeAt;
		internal long frame;
		internal bool stopped;
		internal Coroutine(MonoBehaviour owner, string name, IEnumerator routine) { this.owner = owner; this.name = name; this.routine = routine; }
	}

	/// <summary>Waits this many seconds of scaled time.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
