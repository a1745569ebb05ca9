using Sticky.Utils;
using Sticky.Utils.Ads;
using Sticky.Utils.Audio;
using Sticky.Utils.CameraControl;
using Sticky.Utils.Data;
using Sticky.Utils.DebugMenu;
using Sticky.Utils.ErrorHandling;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using Sticky.Utils.InputHandling;
using Sticky.Utils.Notifications;
using Sticky.Utils.Services;
using Sticky.Utils.Settings;
using UnityEngine;
using UnityEngine.Audio;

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
			var missionObjectives = new MissionObjectiveService(localDataManager, database, missionSelection, globalEvents);
			locator.Register(missionObjectives);
			locator.Register(new MissionUnlockedService(localDataManager, database, missionObjectives));
			locator.Register(missionSelection);
			// Built with the mission selector that tints its buttons, then filled from its asset.
			var interactionPrefabs = new InteractionPrefabs(missionSelection);
			JsonUtility.FromJsonOverwrite(Resources.Load<TextAsset>("InteractionPrefabs").text, interactionPrefabs);
			locator.Register(interactionPrefabs);
			locator.Register(missionLoader);
			locator.Register(missionActivator);
			locator.Register(new GameService(missionActivator, missionLoader));
			locator.Register(new ElectrifyService());
			locator.Register(new CurrentTimeService());
			locator.Register(new ConfigService());
			locator.Register(new RateAppService());
			locator.Register(new LocalNotificationService());
			locator.Register(new ErrorPopupService(callbacks));
			locator.Register(new GraphicsSettingsService());
			locator.Register(new AdService(locator.RegisterResource<HeyZapConfiguration>("HeyZapConfiguration").Configuration));
			locator.Register(new AudioService(callbacks));
			locator.Register(new AudioMixerMacroService(Resources.Load<AudioMixer>("Audio/Mixer")));
			locator.Register(new CameraAreaService());
			locator.Register(new CameraFaderService(callbacks));
			locator.Register(new CutsceneCameraService());
			locator.Register(new ScreenCaptureService());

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
			locator.Register(new LocalNotificationScheduler(locator.Get<LocalNotificationService>(), locator.Get<AdTimerService>(), locator.Get<GameInAppPurchaseService>()));
			// The debug menu is built now, so that it logs from the start and draws its button.
			locator.Get<DebugMenuBaseGUIService>();
			gameObject.AddComponent<FPSMeter>();
			// Built now, so that it starts with each mission's scope and not at the first death,
			// when its start would clear the checkpoints taken.
			locator.Get<ReplayService>();

			flowLayerService.Stack.Activator.PushStateMachine(Resources.Load<StateMachineData>(mainFlow));
		}
	}
}
