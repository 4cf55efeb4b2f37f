// Stand-in for the Unity engine (namespace UnityEngine): not Unity's code, only the objects,
// components and behaviours that src/ uses, run frame by frame by Engine.cs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";

		// Takes the object out of the scene t seconds from now (at the end of the frame when t <= 0).
		public static void Destroy(Object obj, float t)
		{
			Engine.doomed[(GameObject)obj] = Time.time + t;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		// Built by the host: joins the scene, under parent when one is given.
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (parent != null) transform.parent = parent.transform;
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the method of that name on each behaviour of this object; an error line when none has it.
		public void SendMessage(string method, object arg = null)
		{
			if (!Engine.Message(this, method, arg)) System.Console.WriteLine("SendMessage " + method + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { System.Console.WriteLine(message); }

		public void StartCoroutine(string method) { Engine.Call(this, method, null); }
		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.Step(new Engine.Routine { owner = this, steps = routine }); }

		public void Invoke(string method, float t)
		{
			Engine.routines.Add(new Engine.Routine { owner = this, steps = Later(method), at = Time.time + t });
		}

		System.Collections.IEnumerator Later(string method)
		{
			Engine.Call(this, method, null);
			yield break;
		}
	}

	// Position with a parent's offset (no parent rotation), and an orientation kept as three axes.
	public class Transform : Component
	{
		Vector3 local;
		Transform above;
		public readonly List<Transform> children = new List<Transform>();
		public Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);

		public Transform parent
		{
			get { return above; }
			set { Vector3 p = position; if (above != null) above.children.Remove(this); above = value; if (value != null) value.children.Add(this); position = p; }
		}

		public Vector3 position
		{
			get { return above == null ? local : above.position + local; }
			set { local = above == null ? value : value - above.position; }
		}

		// This object and all below it, as far as they are active.
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			if (!gameObject.activeInHierarchy) return new T[0];
			return gameObject.components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
		}

		public void LookAt(Transform target)
		{
			forward = (target.position - position).normalized;
			right = Vector3.Cross(Vector3.up, forward).normalized;
			up = Vector3.Cross(forward, right);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Vector3.Rotate(position - point, axis, angle);
			right = Vector3.Rotate(right, axis, angle);
			up = Vector3.Rotate(up, axis, angle);
			forward = Vector3.Rotate(forward, axis, angle);
		}

		public void Translate(float x, float y, float z) { position = position + right * x + up * y + forward * z; }
	}
}
