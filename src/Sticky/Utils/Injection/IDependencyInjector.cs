using UnityEngine;

namespace Sticky.Utils.Injection {
	/// <summary>
	/// Gives what InjectDependencies methods ask for: its own injectables first, the locator next.
	/// </summary>
	public interface IDependencyInjector {
		T GetInjectable<T>();

		/// <summary>
		/// Calls every method named InjectDependencies of target, of any visibility, base class
		/// first, with an argument for each parameter.
		/// </summary>
		void Inject(object target);

		/// <summary>
		/// Injects every component of root and its children, inactive ones included.
		/// </summary>
		void InjectGameObject(GameObject root);
	}
}
