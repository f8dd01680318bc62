// Stand-in for the game engine (not the engine itself): scene objects and their components. There
// is no parenting, so an object's children are only itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		Component GetComponent(Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T GetComponentInChildren<T>() where T : Component {
			return GetComponent<T>();
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public static GameObject Find(string name) {
			return Engine.scene.Find(go => go.active && go.name == name);
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.scene.Find(go => go.active && go.tag == tag);
		}

		// Calls the method of that name, private ones too, on each of the object's scripts; an
		// inactive object gets no messages.
		public void SendMessage(string methodName) {
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value) {
			if (!active || destroyed)
				return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					Engine.Call(c, methodName, value);
		}

		// A copy with its components' field values; references to the original or its
		// components point at the copy's own.
		internal GameObject Copy() {
			GameObject copy = new GameObject(name + "(Clone)");
			copy.components.Clear();
			copy.tag = tag;
			copy.active = active;
			Dictionary<object, object> map = new Dictionary<object, object>();
			map[this] = copy;
			foreach (Component c in components) {
				Component d = c.Clone();
				map[c] = d;
				copy.components.Add(d);
			}
			copy.transform = (Transform)map[transform];
			foreach (Component d in copy.components)
				for (Type t = d.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(d);
						object mine;
						if (v != null && map.TryGetValue(v, out mine))
							f.SetValue(d, mine);
					}
			return copy;
		}
	}
}
