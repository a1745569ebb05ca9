// Stand-in for the Unity engine: what Object.Instantiate does (serialized fields copied, references into the clone remapped).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Cloner {
		internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation) {
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) {
				var copy = (Object)Serialized.New(original.GetType());
				map[original] = copy;
				CopyFields(original, copy, map);
				copy.name = original.name + "(Clone)";
				if (copy is ScriptableObject so) ScriptableObject.Wake(so);
				return copy;
			}
			Engine.BeginDefer();
			try {
				var pairs = new List<(Component, Component)>();
				GameObject root = CloneTree(source, map, pairs);
				root.name = source.name + "(Clone)";
				foreach ((Component from, Component to) in pairs) CopyFields(from, to, map);
				Transform t = root.transform, s = source.transform;
				t.SetParent(parent, false);
				if (parent == null || worldPositionStays) {
					t.rotation = s.rotation;
					t.position = s.position;
				}
				if (position.HasValue) t.position = position.Value;
				if (rotation.HasValue) t.rotation = rotation.Value;
				foreach ((Component _, Component to) in pairs)
					if (to is MonoBehaviour && to.gameObject.activeInHierarchy) Engine.pendingAwake.Add(to);
				return (Object)map[original];
			} finally {
				Engine.EndDefer();
			}
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map, List<(Component, Component)> pairs) {
			var go = new GameObject(source.name, false) { tag = source.tag, layer = source.layer };
			go.m_Active = source.m_Active;
			map[source] = go;
			foreach (Component c in source.components) {
				if (c.destroyed) continue;
				Component copy;
				if (c is Transform) {
					if (c is RectTransform) go.transform.ReplaceWith(new RectTransform());
					copy = go.transform;
					copy.transform.CopyLocal((Transform)c);
				} else {
					copy = (Component)Activator.CreateInstance(c.GetType(), true);
					go.Attach(copy);
				}
				map[c] = copy;
				pairs.Add((c, copy));
			}
			foreach (Transform child in source.transform.children) {
				GameObject cc = CloneTree(child.gameObject, map, pairs);
				cc.transform.m_Parent = go.transform;
				go.transform.children.Add(cc.transform);
			}
			return go;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map) {
			foreach (FieldInfo f in Serialized.Fields(from.GetType())) {
				object v = f.GetValue(from);
				if (v == null || IsCopyable(v.GetType())) f.SetValue(to, Copy(v, map));
			}
		}

		static bool IsCopyable(Type t) =>
			t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray || Serialized.IsList(t) || Serialized.IsDataType(t);

		static object Copy(object v, Dictionary<object, object> map) {
			if (v == null) return null;
			Type t = v.GetType();
			if (v is Object o) return map.TryGetValue(o, out object c) ? c : o;
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType && t.Assembly == typeof(Object).Assembly) return v;
			if (v is Array a) {
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Copy(a.GetValue(i), map), i);
				return copy;
			}
			if (Serialized.IsList(t)) {
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) copy.Add(Copy(e, map));
				return copy;
			}
			if (!Serialized.IsDataType(t)) return v;
			object data = Serialized.New(t);
			CopyFields(v, data, map);
			return data;
		}
	}
}
