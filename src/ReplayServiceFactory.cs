/*
 * Builds a ReplayService. Its collaborators are resolved from the service locator, and the
 * quick-load popup flow asset is loaded from Resources. The concrete mission loader, activator and
 * selection services are passed where ReplayService takes interfaces, so each of them must
 * implement the matching interface.
 */
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Sticky.Utils.Services;
using Sticky.Utils.Services.Internal;

namespace Game
{
	public class ReplayServiceFactory : IServiceFactory<ReplayService>
	{
		public ReplayService Construct(IServiceLocator serviceLocator)
		{
            var player = serviceLocator.Get<Player>();
            var globalEvents = serviceLocator.Get<GlobalEvents>();
            var flowLayerService = serviceLocator.Get<FlowLayerService>();
            var coroutines = serviceLocator.Get<CoroutineService>();
            var missionLoader = serviceLocator.Get<MissionLoaderService>();
            var missionActivator = serviceLocator.Get<MissionActivatorService>();
            var missionSelector = serviceLocator.Get<MissionSelectionService>();
            // Loaded from Flow/QuickLoadPopup under a Resources folder; Resources.Load returns
            // null when no such asset exists.
            var quickLoadFlow = UnityEngine.Resources.Load<StateMachineData>("Flow/QuickLoadPopup");
            return new ReplayService(player, globalEvents, quickLoadFlow, flowLayerService, coroutines, missionLoader, missionActivator, missionSelector);
        }
	}
}
