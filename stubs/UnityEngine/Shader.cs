// Stand-in for the Unity engine: Shader (a placeholder; global shader values are only kept).
using System.Collections.Generic;

namespace UnityEngine {
	public class Shader : Object {
		static readonly Dictionary<string, Vector4> globalVectors = new Dictionary<string, Vector4>();

		public static void SetGlobalVector(string name, Vector4 value) => globalVectors[name] = value;
	}
}
