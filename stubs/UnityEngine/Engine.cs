// Stand-in for the Unity engine: the host's side, which holds the one scene and plays it a frame at
// a time as Unity would (Awake, mouse events, Start, Update, coroutines and invokes, OnGUI, then
// destroys and level loads at the end of the frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Routine> routines = new List<Routine>();
		public static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		public static string scene = "", pendingLoad;
		// Builds the scene of the given name (set by the host).
		public static Action<string> build;
		static List<GameObject> pressed = new List<GameObject>();

		// Calls a method by name, private too; one that returns an IEnumerator runs as a coroutine.
		public static bool Call(Behaviour target, string method, object arg)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			if (result is IEnumerator) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			return true;
		}

		static bool Live(Component c)
		{
			return objects.Contains(c.gameObject) && c.gameObject.activeInHierarchy;
		}

		// The components of type T on the objects active in the scene.
		internal static List<T> Active<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		internal static void Step(Routine r)
		{
			if (!r.steps.MoveNext()) return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.at = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			routines.Add(r);
		}

		static void Run(string method, Func<Behaviour, bool> when)
		{
			foreach (Behaviour b in Active<Behaviour>())
				if (Live(b) && when(b))
				{
					b.started |= method == "Start";
					Call(b, method, null);
				}
		}

		public static void Frame()
		{
			Behaviour fresh;
			while ((fresh = Active<Behaviour>().FirstOrDefault(b => !b.awoken)) != null)
			{
				fresh.awoken = true;
				Call(fresh, "Awake", null);
			}
			if (Input.down)
			{
				pressed = Active<GUITexture>().Where(g => g.enabled && g.GetScreenRect().Contains(Input.mousePosition)).Select(g => g.gameObject).ToList();
				foreach (GameObject o in pressed) Message(o, "OnMouseDown");
			}
			if (Input.up) foreach (GameObject o in pressed) Message(o, "OnMouseUp");
			Run("Start", b => b.enabled && !b.started);
			Run("Update", b => b.enabled && b.started);
			foreach (Routine r in routines.ToList())
			{
				if (Live(r.owner) && r.at > Time.time) continue;
				routines.Remove(r);
				if (Live(r.owner)) Step(r);
			}
			GUI.labels.Clear();
			Run("OnGUI", b => b.enabled && b.started);
			Input.down = Input.up = false;
			foreach (GameObject o in doomed.Keys.ToList())
				if (doomed[o] <= Time.time) { doomed.Remove(o); Remove(o); }
			Time.time += Time.deltaTime;
			if (pendingLoad == null) return;
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			pressed.Clear();
			scene = pendingLoad;
			pendingLoad = null;
			build(scene);
		}

		// Calls the method on each behaviour of the object that has it; false when none has.
		public static bool Message(GameObject o, string method, object arg = null)
		{
			bool received = false;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) received |= Call(b, method, arg);
			return received;
		}

		static void Remove(GameObject o)
		{
			objects.Remove(o);
			foreach (Transform c in o.transform.children) Remove(c.gameObject);
		}

		// Plays frames for that many seconds.
		public static void Play(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end;) Frame();
		}
	}
}
