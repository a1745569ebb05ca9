// Stand-in for the Unity engine: GameObject (components, active state, scene membership).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_Active = true;
		internal int sceneHandle;
		internal bool isAsset;

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset) {
			this.name = name;
			isAsset = asset;
			m_Transform = new Transform();
			Attach(m_Transform);
			if (!asset) {
				sceneHandle = SceneManager.CreationHandle;
				Engine.gameObjects.Add(this);
			}
		}

		public Transform transform => m_Transform;
		/// <summary>
		/// Any string is accepted here; Unity throws when the tag is not defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeInHierarchy => m_Active && !destroyed && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy);

		public bool CompareTag(string tag) => this.tag == tag;

		public void SetActive(bool value) {
			if (m_Active == value) return;
			bool was = activeInHierarchy;
			m_Active = value;
			bool now = activeInHierarchy;
			if (was != now && !isAsset) Engine.ActiveChanged(this, now);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType) {
			if (componentType == typeof(RectTransform) || componentType == typeof(Transform)) {
				if (!(m_Transform is RectTransform) && componentType == typeof(RectTransform)) m_Transform.ReplaceWith(new RectTransform());
				return m_Transform;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			var c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (!isAsset) Engine.ComponentAdded(c);
			return c;
		}

		internal void Attach(Component c) {
			c.m_GameObject = this;
			components.Add(c);
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => InChildren(includeInactive).Where(c => c is T).Cast<T>().ToArray();

		public T GetComponentInParent<T>() => GetComponentsInParent<T>(false).FirstOrDefault();
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => InParent(includeInactive).Where(c => c is T).Cast<T>().ToArray();

		IEnumerable<Component> InChildren(bool includeInactive) {
			if (!includeInactive && !activeInHierarchy && !isAsset) yield break;
			foreach (Component c in components.ToArray()) if (!c.destroyed) yield return c;
			foreach (Transform child in m_Transform.children.ToArray())
				if (includeInactive || child.gameObject.m_Active)
					foreach (Component c in child.gameObject.InChildren(includeInactive)) yield return c;
		}

		IEnumerable<Component> InParent(bool includeInactive) {
			for (Transform t = m_Transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy || isAsset)
					foreach (Component c in t.gameObject.components.ToArray()) if (!c.destroyed) yield return c;
		}

		/// <summary>
		/// Only the whole name is matched here; Unity also accepts a path with '/' separators.
		/// </summary>
		public static GameObject Find(string name) => Engine.gameObjects.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.name == name);
	}
}
