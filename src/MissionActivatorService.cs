using Sticky.Utils.Flow;
using Sticky.Utils.GameService;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
	/// <summary>
	/// Turns a loaded mission scene into a running mission: the level graph from the scene's
	/// puzzle elements, the player on its start location, the scoped services and the mission's
	/// flow.
	/// </summary>
	public class MissionActivatorService : IMissionActivator, IService
	{
		private readonly World world;
		private readonly Player player;
		private readonly FlowLayerService flowLayerService;
		private ILayerActivator missionLayer;

		public MissionActivatorService(World world, Player player, FlowLayerService flowLayerService)
		{
			this.world = world;
			this.player = player;
			this.flowLayerService = flowLayerService;
		}

		/// <summary>
		/// The mission must be a MissionDatabase.MissionData; its flow is pushed only when
		/// startFlow is set. The player is placed before the scope starts, so the scoped services
		/// start on a complete world; the scene's components are injected last.
		/// </summary>
		public void ActivateMission(IMissionData mission, bool startFlow)
		{
			player.SetModel(Object.FindObjectOfType<PlayerStartLocation>());
			var graph = new LevelGraph(Object.FindObjectsOfType<PuzzleElement>());
			world.SetGraph(graph);
			player.SnapToClosestNode(graph);

			GlobalServiceLocator.Instance.StartScope();

			var data = (MissionDatabase.MissionData)mission;
			IDependencyInjector injector = new DependencyInjector(GlobalServiceLocator.Instance);
			if (startFlow)
			{
				var layer = (LayerActivator)flowLayerService.Stack.Activator.PushStateMachine(data.MissionFlow);
				missionLayer = layer;
				injector = layer.InterfaceInjector.GetModule<IDependencyInjector>();
			}

			// The scene's components get the mission layer's channel first, then the services.
			foreach (var root in SceneManager.GetSceneByName(data.SceneName).GetRootGameObjects())
			{
				injector.InjectGameObject(root);
			}
		}

		/// <summary>
		/// The mission's flow ends before the scope stops, so its nodes still see the running
		/// services as they deactivate.
		/// </summary>
		public void StopActiveMission()
		{
			if (missionLayer != null)
			{
				missionLayer.Deactivate();
				missionLayer = null;
			}

			GlobalServiceLocator.Instance.StopScope();
		}
	}
}
