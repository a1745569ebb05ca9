using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// What a command did, as info components that listeners look up by type.
	/// </summary>
	public class InteractionInfo {
		private readonly List<IInteractionInfoComponent> components = new List<IInteractionInfoComponent>();

		public void AddInfoComponent(IInteractionInfoComponent component) {
			components.Add(component);
		}

		/// <summary>
		/// The first component of the type, or null.
		/// </summary>
		public T Get<T>() where T : class, IInteractionInfoComponent {
			foreach (var component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		public bool TryGet<T>(out T component) where T : class, IInteractionInfoComponent {
			component = Get<T>();
			return component != null;
		}
	}
}
