// Stand-in for the Unity engine: Object, the base of every engine object (null-when-destroyed, Instantiate, Destroy, Find).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		static int nextInstanceId;
		readonly int instanceId = ++nextInstanceId;
		string m_Name = "";
		internal bool destroyed;

		public virtual string name { get => m_Name; set => m_Name = value; }


		static bool IsAlive(Object o) => (object)o != null && !o.destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = !IsAlive(a), bNull = !IsAlive(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => IsAlive(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !IsAlive(this);
		public override int GetHashCode() => instanceId;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		// Instantiate clones serialized fields (deep for plain data, references into the clone remapped), as Unity does.
		public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false, null, null);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Cloner.Clone(original, parent, worldPositionStays, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Cloner.Clone(original, null, true, position, rotation);

		// Destroy takes effect at the end of the current Host.Frame (as in Unity); outside a frame it is immediate.
		public static void Destroy(Object obj) {
			if (!IsAlive(obj)) return;
			if (Engine.inFrame) Engine.pendingDestroy.Add(obj);
			else Engine.DestroyNow(obj);
		}
		// Destroy after t seconds of game time (at the end of the frame in which they have passed).
		public static void Destroy(Object obj, float t) {
			if (IsAlive(obj)) Engine.timedDestroy.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.sceneHandle = SceneManager.DontDestroyOnLoadHandle;
		}

		// Only objects in loaded scenes that are active in the hierarchy are found, as in Unity.
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
		public static Object[] FindObjectsOfType(Type type) {
			var result = new List<Object>();
			foreach (GameObject go in Engine.gameObjects) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) result.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) result.Add(c);
			}
			return result.ToArray();
		}
	}
}
