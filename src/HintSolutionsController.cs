/*
 * Switches a hint button between opening a solution-select popup and a quit-confirm popup,
 * following the running flag of the hint playback service. Each popup is a state machine pushed
 * onto the flow layer stack, and its injector supplies an event dispatcher on which the controller
 * listens for selection, yes and no events. A selection stores a name and its entries, and a later
 * yes resets the player checkpoint, schedules playback with them and calls Replay.
 * InjectDependencies must run before Start, because Start reads the playback service at once.
 */
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.ButtonComponents;
using Sticky.Utils.Events;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class HintSolutionsController : MonoBehaviour
    {
        [SerializeField]
        private InteractiveButtonComponent hintButton;
        [SerializeField]
        private GameObject startSolutionIcon;
        [SerializeField]
        private GameObject quitSolutionIcon;
        [SerializeField, GUIDResource(typeof(StateMachineData))]
        private string stateMachineToPush;
        [SerializeField, GUIDResource(typeof(StateMachineData))]
        private string quitConfirmStateMachine;

        private FlowLayerService flowLayerService;
        private HintPlaybackService playbackService;
        private ReplayService replayService;
        private Player player;
        /// <summary>
        /// Name and entries of the last SolutionSelectEvent; they are passed to SchedulePlayback
        /// exactly as stored, including null if no selection arrived.
        /// </summary>
        private string solutionName;
        private List<HintEntry> solution;
        /// <summary>
        /// Overwritten each time a popup is spawned, so the handlers below always unsubscribe from
        /// the dispatcher of the most recently pushed popup.
        /// </summary>
        private IEventDispatcher popupChannel;

        public void InjectDependencies(FlowLayerService flowLayerService, HintPlaybackService playbackService, ReplayService replayService, Player player)
        {
            this.flowLayerService = flowLayerService;
            this.playbackService = playbackService;
            this.player = player;
            this.replayService = replayService;
        }

        private void Start()
        {
            // Applies the current state once, so the button is correct before any change event
            // fires.
            ConfigureHintButton(playbackService.PlaybackRunning);
            playbackService.OnHintPlaybackChanged += ConfigureHintButton;
        }

        private void OnDestroy()
        {
            // Subscribed once in Start, so it is kept while disabled and released only here.
            playbackService.OnHintPlaybackChanged -= ConfigureHintButton;
        }

        private void ConfigureHintButton(bool solutionPlaying)
        {
            startSolutionIcon.SetActive(!solutionPlaying);
            quitSolutionIcon.SetActive(solutionPlaying);

            // Both handlers are removed before one is added, so repeated calls for the same state
            // do not stack submit handlers on the button.
            hintButton.UnsubscribeToSubmit(SpawnSolutionQuitPopup);
            hintButton.UnsubscribeToSubmit(SpawnSolutionSelectPopup);
            if (solutionPlaying)
            {
                hintButton.SubscribeToSubmit(SpawnSolutionQuitPopup);
            }
            else
            {
                hintButton.SubscribeToSubmit(SpawnSolutionSelectPopup);
            }
        }

        private void SpawnSolutionSelectPopup()
        {
            var layer = flowLayerService.Stack.Activator.PushStateMachine(stateMachineToPush.Load<StateMachineData>()) as LayerActivator;
            // The pushed layer's own injector provides the dispatcher that this popup's events
            // arrive on.
            var injector = layer.InterfaceInjector.GetModule<IDependencyInjector>();
            popupChannel = injector.GetInjectable<IEventDispatcher>();

            popupChannel.Subscribe<SolutionSelectEvent>(SelectSolution);
            popupChannel.Subscribe<YesEvent>(OnStartSolution);
            popupChannel.Subscribe<NoEvent>(OnQuitSolution);
        }

        private void SpawnSolutionQuitPopup()
        {
            var layer = flowLayerService.Stack.Activator.PushStateMachine(quitConfirmStateMachine.Load<StateMachineData>()) as LayerActivator;
            var injector = layer.InterfaceInjector.GetModule<IDependencyInjector>();
            popupChannel = injector.GetInjectable<IEventDispatcher>();

            // The quit popup is only listened to for a yes answer, which stops playback.
            popupChannel.Subscribe<YesEvent>(OnStopSolution);
        }

        private void SelectSolution(SolutionSelectEvent evt)
        {
            this.solutionName = evt.Name;
            this.solution = evt.Solution;
        }

        private void OnQuitSolution(NoEvent evt)
        {
            // Declining detaches all three selection handlers and leaves the stored selection
            // unchanged.
            popupChannel.Unsubscribe<NoEvent>(OnQuitSolution);
            popupChannel.Unsubscribe<YesEvent>(OnStartSolution);
            popupChannel.Unsubscribe<SolutionSelectEvent>(SelectSolution);
        }

        private void OnStartSolution(YesEvent obj)
        {
            popupChannel.Unsubscribe<NoEvent>(OnQuitSolution);
            popupChannel.Unsubscribe<YesEvent>(OnStartSolution);
            popupChannel.Unsubscribe<SolutionSelectEvent>(SelectSolution);

            // The checkpoint reset and the scheduling both happen before Replay is called, using
            // the name and entries stored by the latest selection.
            player.ResetCheckpoint();
            playbackService.SchedulePlayback(this.solutionName, this.solution);
            replayService.Replay();
        }

        private void OnStopSolution(YesEvent obj)
        {
            popupChannel.Unsubscribe<NoEvent>(OnQuitSolution);
            popupChannel.Unsubscribe<YesEvent>(OnStopSolution);
            popupChannel.Unsubscribe<SolutionSelectEvent>(SelectSolution);

            // Whether the button swaps back depends on the service reporting this change through
            // OnHintPlaybackChanged.
            playbackService.Stop();
        }
    }
}
