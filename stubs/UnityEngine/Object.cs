// Stand-in for the Unity engine's object model: a tiny runtime of GameObjects, components and
// Unity's messages (Awake, OnEnable, Start, OnDisable), run by reflection as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b) { return (!a && !b) || ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Reference equality only, so a destroyed object's Equals(null) is false here, while
		/// Unity's Equals treats a destroyed object as equal to null.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Copies every instance field of each component, private and unserialized ones too, and
		/// keeps the original's name; Unity copies only serialized fields and names the clone with
		/// a "(Clone)" suffix.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = source.CopyTree(null, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
				CopyFields(pair.Key, pair.Value, map);
			copy.Activate();
			return original is GameObject ? copy : (Object)map[original];
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					if (v != null && map.TryGetValue(v, out object mapped)) v = mapped;
					else if (v is Array a && a.GetType().GetElementType().IsSubclassOf(typeof(Object)))
					{
						Array c = (Array)a.Clone();
						for (int i = 0; i < c.Length; i++)
							if (c.GetValue(i) != null && map.TryGetValue(c.GetValue(i), out object m)) c.SetValue(m, i);
						v = c;
					}
					else if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericArguments()[0].IsSubclassOf(typeof(Object)))
					{
						IList c = (IList)Activator.CreateInstance(v.GetType());
						foreach (object item in l) c.Add(item != null && map.TryGetValue(item, out object m) ? m : item);
						v = c;
					}
					f.SetValue(to, v);
				}
		}

		/// <summary>
		/// Destroys at once and sends no OnDestroy; Unity defers destruction to the end of the
		/// frame and sends OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go) go.DestroyTree();
			else if (obj is Component c) c.gameObject.RemoveComponent(c);
		}

		/// <summary>
		/// Marks the object's root as persistent even when the object has a parent; Unity applies
		/// DontDestroyOnLoad only to root objects and warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.persistent = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static bool buildingAsset;
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent, asset;
		bool active = true;

		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			asset = buildingAsset;
			if (!asset) scene.Add(this);
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			var before = Tree().Where(g => g.activeInHierarchy).ToList();
			active = value;
			foreach (GameObject g in before.Where(g => !g.activeInHierarchy))
				foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) b.Call("OnDisable");
			Activate();
		}

		/// <summary>Runs Awake and OnEnable for every component of the tree that has just become active.</summary>
		internal void Activate()
		{
			foreach (GameObject g in Tree().Where(g => g.activeInHierarchy).ToList())
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) b.Wake();
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy && !Application.loading) b.Wake();
			return c;
		}

		internal void RemoveComponent(Component c)
		{
			if (c is MonoBehaviour b && b.awake && b.enabled && activeInHierarchy) b.Call("OnDisable");
			c.destroyed = true;
			components.Remove(c);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponentsInChildren<T>() { return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>
		/// A name that no component answers is ignored silently; Unity's SendMessage, by default,
		/// logs an error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}

		/// <summary>Finds an active object by name, or by a path from a root such as "Root/Child".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			var roots = scene.Where(g => g.activeInHierarchy && (parts.Length == 1 || g.transform.parent == null) && g.name == parts[0]);
			foreach (GameObject root in roots)
			{
				Transform t = root.transform;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.FindChild(parts[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		internal GameObject CopyTree(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.Attach(copy);
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in transform.children.ToList()) child.gameObject.CopyTree(copy.transform, map);
			return copy;
		}

		internal void DestroyTree()
		{
			foreach (GameObject g in Tree().ToList())
			{
				if (g.activeInHierarchy)
					foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => b.awake && b.enabled).ToList()) b.Call("OnDisable");
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				scene.Remove(g);
			}
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal void Attach(GameObject go) { gameObject = go; }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				mParent?.children.Remove(this);
				mParent = value;
				mParent?.children.Add(this);
			}
		}

		public Transform root { get { return mParent == null ? this : mParent.root; } }

		/// <summary>World position: the parents' local positions added up.</summary>
		public Vector3 position
		{
			// Ignores the parents' rotation and scale, which Unity applies when turning local
			// positions into world positions.
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (mEnabled == value) return;
				mEnabled = value;
				if (this is MonoBehaviour b && gameObject.activeInHierarchy)
				{
					if (!value) { if (b.awake) b.Call("OnDisable"); }
					else b.Wake();
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		internal bool awake, started;

		internal void Wake()
		{
			if (!awake) { awake = true; Call("Awake"); }
			if (destroyed || !enabled || !gameObject.activeInHierarchy) return;
			Call("OnEnable");
			if (!started && !toStart.Contains(this)) toStart.Add(this);
		}

		/// <summary>Runs Start for each component that has become active and enabled since the last call.</summary>
		internal static void RunStarts()
		{
			while (toStart.Count > 0)
			{
				MonoBehaviour b = toStart[0];
				toStart.RemoveAt(0);
				if (b.started || b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				b.Call("Start");
			}
		}

		internal static void ForgetStarts() { toStart.Clear(); }

		/// <summary>Calls a message by name on this component, private methods too, as Unity does.</summary>
		internal void Call(string methodName, object value = null)
		{
			for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == methodName && x.GetParameters().Length <= 1)
					.OrderByDescending(x => x.GetParameters().Length == (value == null ? 0 : 1)).FirstOrDefault();
				if (m == null) continue;
				object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine) StartCoroutine(routine);
				return;
			}
		}

		/// <summary>Runs the coroutine to its end at once; after a WaitForSeconds it goes on once the frame's action is done.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				if (routine.Current is IEnumerator inner) StartCoroutine(inner);
				else if (routine.Current is WaitForSeconds) { Runtime.Later(() => { if (this) StartCoroutine(routine); }); break; }
			}
			return new Coroutine();
		}

		/// <summary>
		/// Calls the method at once, ignoring time; Unity calls it after that many seconds.
		/// </summary>
		public void Invoke(string methodName, float time) { Call(methodName); }
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are not kept; the coroutine resumes once the frame's action is done, not
		/// after that wait as in Unity.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}
}
