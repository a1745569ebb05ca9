using System;
using System.Collections.Generic;
using Sticky.Utils.Flow;
using UnityEngine;

namespace Sticky.Utils.Services.Internal {
	/// <summary>
	/// IServiceLocator kept in registration order. A factory is asked once; what it builds is kept
	/// like a registered instance.
	/// </summary>
	public class ServiceLocator : IServiceLocator {
		private readonly List<KeyValuePair<Type, object>> services = new List<KeyValuePair<Type, object>>();
		private readonly List<KeyValuePair<Type, Func<object>>> factories = new List<KeyValuePair<Type, Func<object>>>();
		private readonly List<IScopedService> started = new List<IScopedService>();
		private bool scopeRunning;

		public T Get<T>() {
			return (T)Get(typeof(T));
		}

		public object Get(Type type) {
			for (int i = 0; i < services.Count; i++) {
				if (services[i].Key == type) {
					return services[i].Value;
				}
			}
			for (int i = 0; i < services.Count; i++) {
				if (type.IsInstanceOfType(services[i].Value)) {
					return services[i].Value;
				}
			}
			for (int i = 0; i < factories.Count; i++) {
				if (type.IsAssignableFrom(factories[i].Key)) {
					var factory = factories[i];
					factories.RemoveAt(i);
					var service = factory.Value();
					Add(factory.Key, service);
					return service;
				}
			}
			return null;
		}

		public void Register<T>(T service) {
			Add(typeof(T), service);
		}

		public void RegisterFactory<T>(IServiceFactory<T> factory) {
			factories.Add(new KeyValuePair<Type, Func<object>>(typeof(T), () => factory.Construct(this)));
		}

		public T RegisterResource<T>(string path) where T : ScriptableObject {
			var service = Resources.Load<T>(path);
			Register(service);
			return service;
		}

		public void StartScope() {
			scopeRunning = true;
			var current = services.ToArray();
			for (int i = 0; i < current.Length; i++) {
				StartIfScoped(current[i].Value);
			}
		}

		public void StopScope() {
			scopeRunning = false;
			var stopping = started.ToArray();
			started.Clear();
			for (int i = stopping.Length - 1; i >= 0; i--) {
				stopping[i].Stop();
			}
		}

		public void Clear() {
			services.Clear();
			factories.Clear();
			started.Clear();
			scopeRunning = false;
		}

		private void Add(Type type, object service) {
			services.Add(new KeyValuePair<Type, object>(type, service));
			if (scopeRunning) {
				StartIfScoped(service);
			}
		}

		private void StartIfScoped(object service) {
			var scoped = service as IScopedService;
			if (scoped != null && !started.Contains(scoped)) {
				started.Add(scoped);
				scoped.Start();
			}
		}
	}
}
