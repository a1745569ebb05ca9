using Sticky.Utils.Events;
using Sticky.Utils.NodeRuntime;

namespace Sticky.Utils.Services {
	/// <summary>
	/// Runs the stack of flow layers, a tick every frame and a GUI pass with every OnGUI.
	/// </summary>
	public class FlowLayerService : IService {
		public LayerStack Stack { get; private set; }

		public FlowLayerService(IServiceLocator serviceLocator, ICallbackService callbackService, GlobalEvents globalEvents) {
			Stack = new LayerStack(serviceLocator, globalEvents);
			callbackService.UpdateEvent += Stack.Update;
			callbackService.OnGUIEvent += Stack.OnGUI;
		}
	}
}
