// Stand-in for the Unity engine: the object registry and lifecycle runner behind Host (magic methods by name, via reflection).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	internal static class Engine {
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<(Object, float)> timedDestroy = new List<(Object, float)>();
		internal static readonly List<Component> pendingAwake = new List<Component>();
		internal static int deferAwake;
		internal static bool inFrame;

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(Type type, string name) {
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType) {
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) break;
			}
			methods[(type, name)] = m;
			return m;
		}

		// Calls a magic method if the type declares it; an exception is logged and the frame goes on, as in Unity.
		internal static object Call(object target, string name) {
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) return null;
			try {
				return m.Invoke(target, null);
			} catch (TargetInvocationException e) {
				if (!(e.InnerException is ExitGUIException)) Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) => go.components.OfType<MonoBehaviour>();

		static IEnumerable<GameObject> Tree(GameObject go) {
			yield return go;
			foreach (Transform c in go.transform.children.ToArray())
				foreach (GameObject g in Tree(c.gameObject)) yield return g;
		}

		internal static void ComponentAdded(Component c) {
			if (!(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
			if (deferAwake > 0) pendingAwake.Add(c);
			else Wake(mb);
		}

		static void Wake(MonoBehaviour mb) {
			if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken) {
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (!mb.enableCalled && !mb.destroyed && mb.gameObject.activeInHierarchy) {
				mb.enableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Sleep(MonoBehaviour mb) {
			if (!mb.enableCalled) return;
			mb.enableCalled = false;
			Call(mb, "OnDisable");
		}

		// Objects made while deferring (a scene build, an Instantiate) wake together once all of them exist.
		internal static void BeginDefer() => deferAwake++;
		internal static void EndDefer() {
			if (--deferAwake > 0) return;
			List<Component> list = pendingAwake.ToList();
			pendingAwake.Clear();
			foreach (MonoBehaviour mb in list) Wake(mb);
		}

		internal static void ActiveChanged(GameObject go, bool active) {
			foreach (GameObject g in Tree(go)) {
				if (g.destroyed) continue;
				foreach (MonoBehaviour mb in Scripts(g).ToArray()) {
					if (active) {
						if (g.activeInHierarchy) {
							if (deferAwake > 0) pendingAwake.Add(mb);
							else Wake(mb);
						}
					} else {
						Sleep(mb);
						Coroutine.StopAll(mb);
					}
				}
			}
		}

		internal static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			switch (obj) {
				case GameObject go:
					foreach (GameObject g in Tree(go).Reverse())
						foreach (MonoBehaviour mb in Scripts(g).ToArray()) Sleep(mb);
					foreach (GameObject g in Tree(go).Reverse()) {
						foreach (Component c in g.components.ToArray()) DestroyComponent(c);
						g.destroyed = true;
						gameObjects.Remove(g);
					}
					go.transform.m_Parent?.children.Remove(go.transform);
					break;
				case Transform _:
					Debug.LogError("Destroying the transform component is not allowed.");
					break;
				case Component c:
					DestroyComponent(c);
					c.gameObject.components.Remove(c);
					break;
				case ScriptableObject so:
					so.destroyed = true;
					Call(so, "OnDisable");
					Call(so, "OnDestroy");
					break;
				default:
					obj.destroyed = true;
					break;
			}
		}

		static void DestroyComponent(Component c) {
			if (c.destroyed) return;
			if (c is MonoBehaviour mb) {
				Sleep(mb);
				Coroutine.StopAll(mb);
				c.destroyed = true;
				if (mb.awoken) Call(mb, "OnDestroy");
			} else {
				c.destroyed = true;
			}
		}

		static void Each(string method, Func<MonoBehaviour, bool> when) {
			foreach (GameObject go in gameObjects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in Scripts(go).ToArray())
					if (mb.isActiveAndEnabled && when(mb)) Call(mb, method);
			}
		}

		/// <summary>
		/// No FixedUpdate pass runs here, while Unity calls FixedUpdate on its fixed timestep
		/// before Update.
		/// </summary>
		internal static void Frame() {
			inFrame = true;
			try {
				Time.Advance();
				Input.Advance();
				SceneManager.ProcessAsync();
				foreach (GameObject go in gameObjects.ToArray()) {
					if (go.destroyed || !go.activeInHierarchy) continue;
					foreach (MonoBehaviour mb in Scripts(go).ToArray()) {
						if (!mb.isActiveAndEnabled || mb.started || !mb.awoken) continue;
						mb.started = true;
						if (Call(mb, "Start") is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
					}
				}
				Each("Update", mb => mb.started);
				Coroutine.Tick();
				Animator.Tick();
				Each("LateUpdate", mb => mb.started);
				GUIPass();
				foreach ((Object o, float when) in timedDestroy.ToArray())
					if (Time.time >= when) { timedDestroy.Remove((o, when)); pendingDestroy.Add(o); }
				foreach (Object o in pendingDestroy.ToArray()) DestroyNow(o);
				pendingDestroy.Clear();
			} finally {
				inFrame = false;
			}
		}

		/// <summary>
		/// OnGUI runs once a frame here; Unity calls it once for each GUI event, such as layout and
		/// repaint.
		/// </summary>
		static void GUIPass() {
			GUI.BeginPass();
			Each("OnGUI", mb => mb.started);
			GUI.EndPass();
		}

		internal static void Reset() {
			foreach (GameObject go in gameObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			gameObjects.Clear();
			pendingDestroy.Clear();
			timedDestroy.Clear();
			pendingAwake.Clear();
			deferAwake = 0;
			Coroutine.running.Clear();
		}
	}
}
