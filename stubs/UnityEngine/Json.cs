// Stand-in for the Unity engine: the JSON reader behind Resources and JsonUtility (serialized fields by name; "$type" picks a type).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
	internal static class Json {
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		internal static Type FindType(string fullName) {
			lock (types) {
				if (types.TryGetValue(fullName, out Type t)) return t;
				Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
				t = loaded.Select(a => a.GetType(fullName)).FirstOrDefault(x => x != null)
					// A referenced assembly that nothing has loaded yet.
					?? loaded.SelectMany(a => a.GetReferencedAssemblies()).Select(n => { try { return Assembly.Load(n).GetType(fullName); } catch (System.IO.FileNotFoundException) { return null; } }).FirstOrDefault(x => x != null)
					?? throw new TypeLoadException("No type named '" + fullName + "'.");
				return types[fullName] = t;
			}
		}

		// Fills the serialized fields named in json; other fields keep their values.
		internal static void Fill(JsonElement json, object target) {
			Type type = target.GetType();
			foreach (JsonProperty p in json.EnumerateObject()) {
				if (p.Name == "$type") continue;
				FieldInfo f = Serialized.Field(type, p.Name);
				if (f != null) f.SetValue(target, Value(p.Value, f.FieldType));
			}
		}

		internal static object Value(JsonElement e, Type t) {
			if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
			if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());
			if (t.IsPrimitive || t == typeof(decimal)) {
				if (t == typeof(bool)) return e.ValueKind == JsonValueKind.String ? bool.Parse(e.GetString()) : e.GetBoolean();
				object raw = e.ValueKind == JsonValueKind.String ? e.GetString() : (object)e.GetDouble();
				return Convert.ChangeType(raw, t, System.Globalization.CultureInfo.InvariantCulture);
			}
			if (typeof(Object).IsAssignableFrom(t)) {
				if (e.ValueKind == JsonValueKind.String) return Resources.Load(e.GetString(), t);
				if (typeof(ScriptableObject).IsAssignableFrom(t)) {
					var so = ScriptableObject.New(Concrete(e, t));
					Fill(e, so);
					ScriptableObject.Wake(so);
					return so;
				}
				throw new FormatException("A reference to " + t.Name + " must be a resource path.");
			}
			if (t.IsArray) {
				Type et = t.GetElementType();
				JsonElement[] items = e.EnumerateArray().ToArray();
				Array a = Array.CreateInstance(et, items.Length);
				for (int i = 0; i < items.Length; i++) a.SetValue(Value(items[i], et), i);
				return a;
			}
			// Fields typed IList, IEnumerable or IReadOnlyList get a List here; Unity's serializer
			// skips interface-typed fields.
			if (t.IsGenericType && (Serialized.IsList(t) || t.GetGenericTypeDefinition() == typeof(IList<>) || t.GetGenericTypeDefinition() == typeof(IEnumerable<>) || t.GetGenericTypeDefinition() == typeof(IReadOnlyList<>))) {
				Type et = t.GetGenericArguments()[0];
				var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
				foreach (JsonElement item in e.EnumerateArray()) list.Add(Value(item, et));
				return list;
			}
			object obj = Serialized.New(Concrete(e, t));
			Fill(e, obj);
			return obj;
		}

		static Type Concrete(JsonElement e, Type t) =>
			e.ValueKind == JsonValueKind.Object && e.TryGetProperty("$type", out JsonElement n) ? FindType(n.GetString()) : t;

		// { "name", "active"?, "tag"?, "components": [ { "type", "fields" } ], "children": [ ... ] } as an asset (no lifecycle until instantiated).
		internal static GameObject Prefab(JsonElement json, Action<GameObject> created) {
			var fills = new List<(JsonElement, Component)>();
			GameObject root = Build(json, null, fills);
			created(root);
			foreach ((JsonElement fields, Component c) in fills) Fill(fields, c);
			return root;
		}

		static GameObject Build(JsonElement json, Transform parent, List<(JsonElement, Component)> fills) {
			var go = new GameObject(json.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", true);
			if (json.TryGetProperty("active", out JsonElement active)) go.m_Active = active.GetBoolean();
			if (json.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
			if (parent != null) {
				go.transform.m_Parent = parent;
				parent.children.Add(go.transform);
			}
			if (json.TryGetProperty("components", out JsonElement comps))
				foreach (JsonElement c in comps.EnumerateArray()) {
					Component comp = go.AddComponent(FindType(c.GetProperty("type").GetString()));
					if (c.TryGetProperty("fields", out JsonElement fields)) fills.Add((fields, comp));
				}
			if (json.TryGetProperty("children", out JsonElement children))
				foreach (JsonElement child in children.EnumerateArray()) Build(child, go.transform, fills);
			return go;
		}
	}
}
