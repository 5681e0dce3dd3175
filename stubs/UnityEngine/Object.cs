// Stand-in for the Unity engine: objects, game objects and components, with Unity's rules for
// destroyed objects, activation and lookup by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) {
			if (!Dead(o)) Engine.destroyQueue.Add(o);
		}

		/// <summary>
		/// Casts the original to GameObject, so passing a component throws here. Unity instead
		/// clones that component's whole game object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.Activated();
			return clone;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			inScene = true;
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T GetComponentInChildren<T>() where T : Component {
			if (!activeInHierarchy) return null;
			T c = GetComponent<T>();
			foreach (Transform child in transform.children) {
				if (c != null) break;
				c = child.gameObject.GetComponentInChildren<T>();
			}
			return c;
		}

		public void SetActive(bool value) {
			activeSelf = value;
			if (value) Activated();
		}

		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) received |= Engine.Send(b, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		// Awake for every behaviour of this hierarchy that is now active in the scene and has none yet.
		internal void Activated() {
			if (!inScene || Engine.building || !activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				if (!b.awoken) {
					b.awoken = true;
					Engine.Send(b, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToList()) child.gameObject.Activated();
		}

		internal GameObject Clone(Transform parent) {
			GameObject clone = new GameObject(name);
			clone.tag = tag;
			clone.activeSelf = activeSelf;
			clone.components.Clear();
			foreach (Component c in components) {
				// This is a shallow copy, so fields that point at objects of the original
				// hierarchy still point at them. Unity instead remaps such references to the
				// matching clones.
				Component copy = (Component)c.MemberwiseCopy();
				copy.gameObject = clone;
				copy.Copied();
				clone.components.Add(copy);
				if (copy is Transform) clone.transform = (Transform)copy;
			}
			clone.transform.parent = parent;
			foreach (Transform child in transform.children) child.gameObject.Clone(clone.transform);
			return clone;
		}

		internal void Remove() {
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal object MemberwiseCopy() { return MemberwiseClone(); }
		internal virtual void Copied() { }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal override void Copied() { awoken = started = false; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
