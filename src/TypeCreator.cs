using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Game {
	/// <summary>
	/// Makes one instance of every concrete type of T's assembly that implements T and has a public
	/// constructor taking the given arguments, in full type name order.
	/// </summary>
	public class TypeCreator<T> {
		private List<Type> types;

		public List<T> CreateAll(params object[] args) {
			if (types == null) {
				types = typeof(T).Assembly.GetTypes()
					.Where(type => type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && typeof(T).IsAssignableFrom(type))
					.OrderBy(type => type.FullName, StringComparer.Ordinal)
					.ToList();
			}
			var result = new List<T>();
			foreach (var type in types) {
				var constructor = type.GetConstructors().FirstOrDefault(c => Accepts(c.GetParameters(), args));
				if (constructor != null) {
					result.Add((T)constructor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null));
				}
			}
			return result;
		}

		private static bool Accepts(ParameterInfo[] parameters, object[] args) {
			if (parameters.Length != args.Length) {
				return false;
			}
			for (int i = 0; i < parameters.Length; i++) {
				var type = parameters[i].ParameterType;
				if (args[i] == null ? type.IsValueType : !type.IsInstanceOfType(args[i])) {
					return false;
				}
			}
			return true;
		}
	}
}
