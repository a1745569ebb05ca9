// Stand-in for the Unity engine: Transform (position, rotation and scale in a parent/child hierarchy).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		internal Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		[SerializeField] Vector3 m_LocalPosition = Vector3.zero;
		[SerializeField] Quaternion m_LocalRotation = Quaternion.identity;
		[SerializeField] Vector3 m_LocalScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get => m_Parent; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }

		public Transform Find(string n) {
			string[] parts = n.Split('/');
			Transform t = this;
			foreach (string part in parts) {
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays) {
			if (p == (object)m_Parent) return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			bool was = gameObject.activeInHierarchy;
			m_Parent?.children.Remove(this);
			if (m_Parent != null && p == null) gameObject.sceneHandle = m_Parent.root.gameObject.sceneHandle;
			m_Parent = p;
			p?.children.Add(this);
			if (worldPositionStays) {
				rotation = rot;
				position = pos;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			bool now = gameObject.activeInHierarchy;
			if (was != now && !gameObject.isAsset) Engine.ActiveChanged(gameObject, now);
		}

		static float Div(float a, float b) => b == 0f ? a : a / b;

		/// <summary>
		/// Write-only here; Unity's localScale can also be read.
		/// </summary>
		public Vector3 localScale { set => m_LocalScale = value; }

		public Vector3 position {
			get => m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
			set => m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
		}
		public Quaternion rotation {
			get => m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
			set => m_LocalRotation = (m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value).normalized;
		}
		public Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right => rotation * Vector3.right;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		internal void CopyLocal(Transform from) {
			m_LocalPosition = from.m_LocalPosition;
			m_LocalRotation = from.m_LocalRotation;
			m_LocalScale = from.m_LocalScale;
		}

		// AddComponent<RectTransform>() replaces the plain Transform, as in Unity.
		internal void ReplaceWith(Transform t) {
			GameObject go = gameObject;
			t.CopyLocal(this);
			t.m_Parent = m_Parent;
			if (m_Parent != null) m_Parent.children[m_Parent.children.IndexOf(this)] = t;
			foreach (Transform c in children) { c.m_Parent = t; t.children.Add(c); }
			children.Clear();
			m_Parent = null;
			go.components[go.components.IndexOf(this)] = t;
			t.m_GameObject = go;
			go.m_Transform = t;
			destroyed = true;
		}
	}
}
