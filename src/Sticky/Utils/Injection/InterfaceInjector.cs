using System.Collections.Generic;

namespace Sticky.Utils.Injection {
	/// <summary>
	/// The injection modules of a flow layer, found by the interface they serve.
	/// </summary>
	public class InterfaceInjector {
		private readonly List<object> modules = new List<object>();

		public void AddModule(object module) {
			modules.Add(module);
		}

		public T GetModule<T>() {
			for (int i = 0; i < modules.Count; i++) {
				if (modules[i] is T) {
					return (T)modules[i];
				}
			}
			return default(T);
		}
	}
}
