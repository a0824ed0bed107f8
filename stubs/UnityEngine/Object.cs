// Stand-in for the Unity engine (objects, components, scripts): only what the project calls.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return Alive(a) ? ReferenceEquals(a, b) : !Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj)
		{
			// Destroying a component here destroys its whole GameObject, unlike Unity, whose
			// Destroy removes only that component.
			GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
			Engine.doomed.Add(go);
		}

		/// <summary>
		/// This does nothing here; in Unity it keeps the object when another scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static Object FindObjectOfType(System.Type type)
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>An active copy named NAME(Clone), its components' fields copied.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.active = false;
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			Object result = copy;
			// The rotation is ignored, only this object's components are copied, not its children,
			// and MemberwiseClone leaves their references pointing at the originals. Unity also
			// copies children and points references inside the copy at the copies.
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component clone = c.Copy(copy);
				copy.Attach(clone);
				if (c == original) result = clone;
			}
			copy.SetActive(true);
			return result;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) c.Wake();
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T) return c as T;
			return null;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			// It and every child shown with it are disabled when it is hidden.
			List<GameObject> hidden = was && !value ? Engine.objects.FindAll(go => go.activeInHierarchy && go.Under(this)) : new List<GameObject>();
			active = value;
			foreach (GameObject go in hidden) go.Disable();
			if (was || !activeInHierarchy) return;
			// It and every child shown with it wake, in the order they were made.
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy && go.Under(this))
					foreach (Component c in go.components.ToArray()) c.Wake();
		}

		internal void Disable()
		{
			foreach (Component c in components.ToArray()) c.Call("OnDisable");
		}

		bool Under(GameObject ancestor)
		{
			return this == ancestor || (transform.parent != null && transform.parent.gameObject.Under(ancestor));
		}

		/// <summary>Calls the method, of any visibility, on every component; an IEnumerator one runs as a coroutine.</summary>
		public void SendMessage(string methodName)
		{
			// A name that no component has is skipped silently here, while Unity's SendMessage by
			// default logs an error when there is no receiver.
			foreach (Component c in components.ToArray()) c.Call(methodName);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, unlike Unity, which throws.
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		bool awake;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		internal Component Copy(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awake = false;
			c.started = false;
			return c;
		}

		// Awake once, then OnEnable each time the object is shown again.
		internal void Wake()
		{
			if (!awake) { awake = true; Call("Awake"); }
			Call("OnEnable");
		}

		internal bool Call(string methodName)
		{
			MethodInfo m = Method(methodName);
			if (m == null) return false;
			IEnumerator routine = m.Invoke(this, null) as IEnumerator;
			if (routine != null && this is MonoBehaviour) ((MonoBehaviour)this).StartCoroutine(methodName, routine);
			return true;
		}

		// What the screen shows of this component, or null.
		internal virtual string Show() { return null; }

		internal MethodInfo Method(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, System.Type.EmptyTypes, null);
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, (IEnumerator)Method(methodName).Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(null, routine); }

		internal Coroutine StartCoroutine(string methodName, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, name = methodName, routine = routine };
			c.Step();
			if (!c.done) Engine.coroutines.Add(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.name == methodName) c.done = true;
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		// A child's position follows its parent.
		public Vector3 position
		{
			// Here a parent only offsets its children, while Unity's Transform also applies the
			// parent's rotation and scale.
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal float until;
		internal int frame;
		internal bool done;

		// Runs to the next yield; a WaitForSeconds counts scaled time, anything else waits a frame.
		internal void Step()
		{
			if (!routine.MoveNext()) { done = true; return; }
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			until = Time.time + (wait == null ? 0 : wait.seconds);
			frame = Engine.frameCount;
		}
	}
}
