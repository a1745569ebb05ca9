using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using Sticky.Utils.InputHandling;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's start, as the bootstrap of the first scene: registers the services, selects the
	/// start mission and pushes the main flow.
	/// </summary>
	public class GameBootstrap : MonoBehaviour
	{
		[SerializeField]
		private string mainFlow = "Flow/Main";
		[SerializeField]
		private string missionDatabase = "MissionDatabase";
		/// <summary>
		/// Empty selects the database's first mission.
		/// </summary>
		[SerializeField]
		private string startMission;

		protected void Awake()
		{
			DontDestroyOnLoad(gameObject);
			var locator = GlobalServiceLocator.Instance;
			locator.Clear();

			var globalEvents = new GlobalEvents();
			var callbacks = gameObject.AddComponent<UnityCallbackService>();
			var localDataManager = new LocalDataManager();
			locator.Register(globalEvents);
			locator.Register<ICallbackService>(callbacks);
			locator.Register(callbacks);
			locator.Register(new CoroutineService(callbacks));
			locator.Register(localDataManager);
			locator.Register(new SwipeQueue(gameObject.AddComponent<SwipeManager>()));
			locator.Register(new LevelCameraService { Camera = Camera.main });
			var flowLayerService = new FlowLayerService(locator, callbacks, globalEvents);
			locator.Register(flowLayerService);

			var database = locator.RegisterResource<MissionDatabase>(missionDatabase);
			var missionSelection = new MissionSelectionService();
			missionSelection.SetCurrentMission(string.IsNullOrEmpty(startMission) ? database.Missions[0] : database.GetMission(startMission));
			var missionLoader = new MissionLoaderService();
			var player = new Player(callbacks, globalEvents);
			var world = new World(player);
			var missionActivator = new MissionActivatorService(world, player, flowLayerService);
			locator.Register(new FirstTimeUserService(localDataManager));
			locator.Register(new ChapterSelectionService());
			locator.Register(missionSelection);
			locator.Register(missionLoader);
			locator.Register(missionActivator);
			locator.Register(new GameService(missionActivator, missionLoader));
			locator.Register(new ElectrifyService());

			// Scoped services start in this order when a mission's scope begins.
			locator.Register(player);
			locator.Register(world);
			locator.Register(new ValidateInputService());
			locator.Register(new BlockGameInputService());
			var solutionDatabase = locator.RegisterResource<SolutionDatabase>("SolutionDatabase");
			locator.Register(new HintRecordingService(globalEvents, missionSelection, solutionDatabase));
			locator.Register(new HintPlaybackService(world));
			locator.Register(new LocalTransitionManagerService());

			locator.RegisterFactory(new AdTimerServiceFactory());
			locator.RegisterFactory(new CharacterDescriptionTableFactory());
			locator.RegisterFactory(new GameDebugMenuServiceFactory());
			locator.RegisterFactory(new GameInAppPurchaseServiceFactory());
			locator.RegisterFactory(new ObjectiveDescriptionTableFactory());
			locator.RegisterFactory(new ReplayServiceFactory());

			flowLayerService.Stack.Activator.PushStateMachine(Resources.Load<StateMachineData>(mainFlow));
		}
	}
}
