using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Services;

namespace Sticky.Utils.NodeRuntime {
	/// <summary>
	/// The flow layers, bottom first. A tick reaches the top layer and the layers under it down to
	/// the first one that suspends those below.
	/// </summary>
	public class LayerStack {
		public ILayerActivator Activator { get; private set; }
		public List<LayerActivator> Layers { get; private set; }

		internal IServiceLocator ServiceLocator { get; private set; }
		internal IEventDispatcher GlobalEvents { get; private set; }

		public LayerStack(IServiceLocator serviceLocator, IEventDispatcher globalEvents) {
			ServiceLocator = serviceLocator;
			GlobalEvents = globalEvents;
			Layers = new List<LayerActivator>();
			Activator = new LayerActivator(this);
		}

		public void Update() {
			foreach (var layer in Ticked()) {
				if (layer.Active) {
					layer.StateMachine.Update();
				}
			}
		}

		public void OnGUI() {
			foreach (var layer in Ticked()) {
				if (layer.Active) {
					layer.StateMachine.OnGUI();
				}
			}
		}

		internal void Add(LayerActivator layer) {
			Layers.Add(layer);
		}

		internal void Remove(LayerActivator layer) {
			Layers.Remove(layer);
		}

		private List<LayerActivator> Ticked() {
			var ticked = new List<LayerActivator>();
			for (int i = Layers.Count - 1; i >= 0; i--) {
				ticked.Insert(0, Layers[i]);
				if (Layers[i].SuspendsBelow) {
					break;
				}
			}
			return ticked;
		}
	}
}
