using System;
using UnityEngine;

namespace Sticky.Utils.Services {
	/// <summary>
	/// Hands out registered services: instances, services built by a factory when first asked for,
	/// and ScriptableObject services loaded from Resources. IScopedServices get Start and Stop with
	/// the scope.
	/// </summary>
	public interface IServiceLocator {
		/// <summary>
		/// The service registered as T, or else the first one assignable to T; null when there is none.
		/// </summary>
		T Get<T>();
		object Get(Type type);

		void Register<T>(T service);
		void RegisterFactory<T>(IServiceFactory<T> factory);
		/// <summary>
		/// Loads the asset at Resources/path and registers it as T.
		/// </summary>
		T RegisterResource<T>(string path) where T : ScriptableObject;

		/// <summary>
		/// Starts every IScopedService built so far; one built by a factory while the scope runs
		/// starts as it is built.
		/// </summary>
		void StartScope();
		/// <summary>
		/// Stops the services the scope started, last started first.
		/// </summary>
		void StopScope();

		/// <summary>
		/// Forgets every service and factory, for a new boot.
		/// </summary>
		void Clear();
	}
}
