// A plain stand-in for the game engine's API (Unity 4), written for this project so the scripts
// can run without the engine. This file is the host-facing part, not the engine's API: scene
// builders, the frame step with the scripts' life cycle, input, and what GUI drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Pending
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal readonly double at;
			internal Pending(MonoBehaviour owner, string method, double at) { this.owner = owner; this.method = method; this.at = at; }
		}

		const double Slack = 1e-6;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string levelToLoad;
		internal static double now;
		internal static List<string> drawing = new List<string>();
		static List<string> drawn = new List<string>();
		static long frame;
		static bool pressPending, releasePending;
		static readonly HashSet<string> keysPending = new HashSet<string>();
		static GameObject mouseDownTarget;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>A builder per scene name; it makes the scene's objects.</summary>
		public static void Register(string scene, Action build) { builders[scene] = build; }

		/// <summary>Loads it now: clears all, runs the builder, then Awake and Start.</summary>
		public static void LoadScene(string scene)
		{
			Application.LoadLevel(scene);
			Load(scene);
		}

		/// <summary>One frame of 1/60 s, scaled by Time.timeScale.</summary>
		public static void Step()
		{
			frame++;
			Time.deltaTime = 1f / 60f * Time.timeScale;
			now += Time.deltaTime;
			Input.pressFrame = pressPending;
			Input.releaseFrame = releasePending;
			pressPending = releasePending = false;
			Input.keysDown.UnionWith(keysPending);
			keysPending.Clear();
			Wake();
			Each("Update");
			RunInvokes();
			RunCoroutines();
			Each("LateUpdate");
			if (Input.pressFrame) MouseDown();
			if (Input.releaseFrame) MouseUp();
			drawing = new List<string>();
			Each("OnGUI");
			drawn = drawing;
			if (levelToLoad != null) Load(levelToLoad);
			Input.pressFrame = Input.releaseFrame = false;
			Input.keysDown.Clear();
		}

		/// <summary>Steps seconds * 60 frames (unscaled frame count).</summary>
		public static void Wait(float seconds)
		{
			int frames = (int)Math.Round(seconds * 60);
			for (int i = 0; i < frames; i++) Step();
		}

		/// <summary>The mouse moves there and the button goes down; the next Step is the press frame.</summary>
		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.held = true;
			pressPending = true;
		}

		/// <summary>The mouse moves there; the button stays as it is (a drag while it is held).</summary>
		public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

		public static void Release()
		{
			Input.held = false;
			releasePending = true;
		}

		public static void Click(float x, float y)
		{
			Press(x, y);
			Step();
			Release();
			Step();
		}

		/// <summary>GetKeyDown(name) is true in the next Step only.</summary>
		public static void Key(string name) { keysPending.Add(name); }

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		/// <summary>What GUI drew in the last frame: "Label x,y,w,h text" or "Button x,y,w,h texturename".</summary>
		public static List<string> Drawn { get { return drawn; } }

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/// <summary>Drops all objects (builders stay), clears PlayerPrefs and resets time, input, screen, platform and volume.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			now = 0;
			Input.mousePosition = Vector3.zero;
			Input.held = Input.pressFrame = Input.releaseFrame = pressPending = releasePending = false;
			Input.keysDown.Clear();
			keysPending.Clear();
			Input.axes.Clear();
			Screen.width = 1280;
			Screen.height = 800;
			AudioListener.volume = 1;
			drawn = new List<string>();
		}

		static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			foreach (Coroutine c in coroutines) c.stopped = true;
			coroutines.Clear();
			levelToLoad = null;
			mouseDownTarget = null;
		}

		static void Load(string scene)
		{
			Clear();
			Application.loadedLevelName = scene;
			builders[scene]();
			Wake();
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Awake for scripts on active objects not yet awake, then Start for the enabled ones not yet started.</summary>
		static void Wake()
		{
			List<MonoBehaviour> list = Scripts();
			foreach (MonoBehaviour b in list)
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Message(b, "Awake", null);
				}
			foreach (MonoBehaviour b in list)
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Message(b, "Start", null);
				}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Scripts())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Message(b, message, null);
		}

		static void RunInvokes()
		{
			foreach (Pending p in invokes.ToArray())
				if (now + Slack >= p.at && invokes.Remove(p)) Message(p.owner, p.method, null);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.stopped && c.frame < frame && now + Slack >= c.wakeAt) Advance(c);
		}

		/// <summary>OnMouseDown to the scripts of the topmost (largest z) active GUITexture under the press.</summary>
		static void MouseDown()
		{
			GameObject top = null;
			foreach (GameObject o in objects.ToArray())
			{
				GUITexture g = o.GetComponent<GUITexture>();
				if (g == null || !g.enabled || !o.activeInHierarchy || !g.GetScreenRect().Contains(Input.mousePosition)) continue;
				if (top == null || o.transform.position.z > top.transform.position.z) top = o;
			}
			mouseDownTarget = top;
			if (top != null) top.SendMessage("OnMouseDown");
		}

		static void MouseUp()
		{
			if (mouseDownTarget != null) mouseDownTarget.SendMessage("OnMouseUp");
			mouseDownTarget = null;
		}

		internal static Coroutine Start(Coroutine c)
		{
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void Stop(Coroutine c)
		{
			c.stopped = true;
			coroutines.Remove(c);
		}

		/// <summary>Runs to the next yield: WaitForSeconds waits scaled time, any other value one frame.</summary>
		static void Advance(Coroutine c)
		{
			c.frame = frame;
			if (!c.routine.MoveNext()) Stop(c);
			else if (!c.stopped)
			{
				WaitForSeconds w = c.routine.Current as WaitForSeconds;
				c.wakeAt = w == null ? now : now + w.seconds;
			}
		}

		/// <summary>A message: a method returning IEnumerator runs as a coroutine.</summary>
		internal static void Message(MonoBehaviour b, string name, object arg)
		{
			IEnumerator routine = Call(b, name, arg) as IEnumerator;
			if (routine != null) Start(new Coroutine(b, name, routine));
		}

		/// <summary>Calls the method of that name, searched from the script's class up through its bases, private ones too; null if none.</summary>
		internal static object Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
			return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(name, out found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(flags))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return byName[name] = found;
		}
	}
}
