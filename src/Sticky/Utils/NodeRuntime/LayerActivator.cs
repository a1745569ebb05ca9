using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Injection;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.NodeRuntime {
	/// <summary>
	/// A layer of the flow stack: one flow with its own event channel, injector and view. The
	/// stack's root is a LayerActivator without a flow.
	/// </summary>
	public class LayerActivator : ILayerActivator {
		public InterfaceInjector InterfaceInjector { get; private set; }
		public IEventDispatcher Channel { get; private set; }
		public StateMachineRunner StateMachine { get; private set; }
		public bool Active { get; private set; }
		public bool SuspendsBelow { get; private set; }

		private readonly LayerStack stack;
		private readonly LayerActivator parent;
		private readonly IStateMachineData data;
		private readonly DependencyInjector injector;
		private readonly bool closeWithParent;
		private GameObject view;

		internal LayerActivator(LayerStack stack) {
			this.stack = stack;
			Active = true;
		}

		private LayerActivator(LayerStack stack, LayerActivator parent, IStateMachineData data, bool suspendBelow, bool closeWithParent) {
			this.stack = stack;
			this.parent = parent;
			this.data = data;
			this.closeWithParent = closeWithParent;
			SuspendsBelow = suspendBelow;

			Channel = new EventDispatcher();
			injector = new DependencyInjector(stack.ServiceLocator);
			injector.AddInjectable<IEventDispatcher>(Channel);
			InterfaceInjector = new InterfaceInjector();
			InterfaceInjector.AddModule(injector);
			StateMachine = new StateMachineRunner(data, injector, Channel, stack.GlobalEvents, this);
		}

		public ILayerActivator TopLayer {
			get {
				var layers = stack.Layers;
				for (int i = layers.Count - 1; i >= 0; i--) {
					if (layers[i].DescendsFrom(this)) {
						return layers[i];
					}
				}
				return this;
			}
		}

		public ILayerActivator PushStateMachine(IStateMachineData data, bool suspendBelow = true, bool closeWithParent = false) {
			var layer = new LayerActivator(stack, this, data, suspendBelow, closeWithParent);
			stack.Add(layer);
			layer.Activate();
			return layer;
		}

		public void Deactivate() {
			if (parent == null) {
				var layers = stack.Layers.ToArray();
				for (int i = layers.Length - 1; i >= 0; i--) {
					layers[i].Deactivate();
				}
				return;
			}
			if (!Active) {
				return;
			}
			Active = false;
			var above = stack.Layers.ToArray();
			for (int i = above.Length - 1; i >= 0; i--) {
				if (above[i].parent == this && above[i].closeWithParent) {
					above[i].Deactivate();
				}
			}
			StateMachine.Stop();
			if (view != null) {
				Object.Destroy(view);
				view = null;
			}
			stack.Remove(this);
		}

		private void Activate() {
			Active = true;
			if (data.View != null) {
				view = Object.Instantiate(data.View);
				injector.InjectGameObject(view);
			}
			StateMachine.Start();
		}

		private bool DescendsFrom(LayerActivator ancestor) {
			for (var layer = this; layer != null; layer = layer.parent) {
				if (layer == ancestor) {
					return true;
				}
			}
			return false;
		}
	}
}
