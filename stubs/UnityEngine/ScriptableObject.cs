// Stand-in for the Unity engine: ScriptableObject (a data asset; Awake and OnEnable by name when created).
using System;

namespace UnityEngine {
	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type) {
			ScriptableObject so = New(type);
			so.name = "";
			Wake(so);
			return so;
		}

		internal static ScriptableObject New(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);

		internal static void Wake(ScriptableObject so) {
			Engine.Call(so, "Awake");
			Engine.Call(so, "OnEnable");
		}
	}
}
