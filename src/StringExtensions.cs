using System;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Strings that name types or resources.
	/// </summary>
	public static class StringExtensions {
		/// <summary>
		/// The type of this full name, from any loaded assembly; null when there is none.
		/// </summary>
		public static Type LoadType(this string typeName) {
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				var type = assembly.GetType(typeName);
				if (type != null) {
					return type;
				}
			}
			return null;
		}

		/// <summary>
		/// Whether type is, derives from or implements the type this string names.
		/// </summary>
		public static bool IsOfType(this string typeName, Type type) {
			var named = typeName.LoadType();
			return named != null && named.IsAssignableFrom(type);
		}

		/// <summary>
		/// The resource at this path; throws when there is none.
		/// </summary>
		public static T Load<T>(this string path) where T : UnityEngine.Object {
			var resource = Resources.Load<T>(path);
			if (resource == null) {
				throw new ArgumentException("No " + typeof(T).Name + " resource at '" + path + "'.");
			}
			return resource;
		}

		/// <summary>
		/// The resource at this path, or null when there is none.
		/// </summary>
		public static T LoadIfAvailable<T>(this string path) where T : UnityEngine.Object {
			return Resources.Load<T>(path);
		}
	}
}
