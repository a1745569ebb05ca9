// Stand-in for the Unity engine: which fields Unity serializes (shared by Instantiate and the JSON loader).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	internal static class Serialized {
		static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

		// Public fields and [SerializeField] non-public ones, inherited ones included; not static, readonly or [NonSerialized].
		internal static FieldInfo[] Fields(Type type) {
			if (cache.TryGetValue(type, out FieldInfo[] result)) return result;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
						list.Add(f);
			return cache[type] = list.ToArray();
		}

		internal static FieldInfo Field(Type type, string name) =>
			Fields(type).FirstOrDefault(f => f.Name == name);

		// Unity runs the parameterless constructor when there is one.
		internal static object New(Type t) =>
			t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);

		internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

		// Plain data Unity copies by value: [Serializable] types of the game and the engine (not the framework's collections).
		internal static bool IsDataType(Type t) =>
			t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
	}
}
