/*
 * Turns gameplay events into sound. Init subscribes handlers on the global event bus and to scene
 * loads, and OnCleanup removes the same set, so the two lists must be kept in step. Each handler
 * either plays a one-shot clip, in 2D or at a world position, or starts and stops a looping sound
 * chosen by a loop set and a context object such as the lift, laser or leaking object. Interaction
 * events arrive through one catch-all subscription and are routed by their exact runtime type.
 * Each scene load stops and forgets all running loops.
 */
using System.Collections.Generic;
using Sticky.Utils.Audio;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
    public class PushPullAudioImpl : GlobalEventsBaseAudioImpl
    {
        [SerializeField] private AudioAsset woodBoxSurfaceInteractionAudio;
        [SerializeField] private AudioAsset containerSurfaceInteractionAudio;
        [SerializeField] private AudioAsset metalBoxSurfaceInteractionAudio;
        [SerializeField] private AudioAsset oilBarrelSurfaceInteractionAudio;
        [SerializeField] private AudioAsset shopppingCartSurfaceInteractionAudio;
        /// <summary>
        /// Each entry pairs an impactor type and a surface type with a clip; HandleImpactEvent
        /// plays every entry that matches an impact.
        /// </summary>
        [SerializeField] private ObjectImpactAudio[] objectImpactAudio;
        [SerializeField] private LoopSet slidePlayerLoop;
        [SerializeField] private LoopSet slideObjectLoop;
        [SerializeField] private LoopSet slideBarrelLoop;
        [SerializeField] private LoopSet slideShoppingCartLoop;
        [SerializeField] private LoopSet busLoop;
        [SerializeField] private LoopSet electricityWaterLoop;
        [SerializeField] private LoopSet electricityMetalLoop;
        [SerializeField] private LoopSet electricalWireLoop;
        [SerializeField] private LoopSet waterLoop;
        [SerializeField] private LoopSet gaspipeFireLoop;
        [SerializeField] private LoopSet lanternFireLoop;
        [SerializeField] private LoopSet laserLoop;
        [SerializeField] private AudioAsset explosion;
        [SerializeField] private AudioAsset lightning;
        [SerializeField] private AudioAsset pressurePlateOn;
        [SerializeField] private AudioAsset pressurePlateOff;
        [SerializeField] private LoopSet liftLoop;
        [SerializeField] private AudioAsset conveyor;
        [SerializeField] private LoopSet laserImpactLoop;

        /// <summary>
        /// Calls base.Init before globalEvents is used; every subscription made here has a matching
        /// unsubscribe in OnCleanup.
        /// </summary>
        public override void Init(ChanneledAudio channeledAudio, object context)
        {
            base.Init(channeledAudio, context);
            globalEvents.SubscribeToAnyEvent(OnAnyEvent);
            globalEvents.Subscribe<ExplosionEvent>(OnExplosionEvent);
            globalEvents.Subscribe<LightningEvent>(OnLightningEvent);
            globalEvents.Subscribe<LeakableStartLeakingEvent>(OnLeakableStartLeakingEvent);
            globalEvents.Subscribe<LeakableStopLeakingEvent>(OnLeakableStopLeakingEvent);
            globalEvents.Subscribe<ElectrifyStartEvent>(OnElectrifyStartEvent);
            globalEvents.Subscribe<ElectrifyStopEvent>(OnElectrifyStopEvent);
            globalEvents.Subscribe<ElectrifierStartEvent>(OnElectrifierStartEvent);
            globalEvents.Subscribe<ElectrifierStopEvent>(OnElectrifierStopEvent);
            globalEvents.Subscribe<FlamesStartEvent>(OnFlamesStartEvent);
            globalEvents.Subscribe<FlamesStopEvent>(OnFlamesStopEvent);
            globalEvents.Subscribe<LaserStartEvent>(OnLaserStartEvent);
            globalEvents.Subscribe<LaserStopEvent>(OnLaserStopEvent);
            globalEvents.Subscribe<PressurePlateOnEvent>(OnPressurePlateOnEvent);
            globalEvents.Subscribe<PressurePlateOffEvent>(OnPressurePlateOffEvent);
            globalEvents.Subscribe<LiftStartEvent>(OnLiftStartEvent);
            globalEvents.Subscribe<LiftStopEvent>(OnLiftStopEvent);
            globalEvents.Subscribe<ConveyorTurnEvent>(OnConveyorTurnEvent);
            globalEvents.Subscribe<LaserImpactStartEvent>(OnLaserImpactStartEvent);
            globalEvents.Subscribe<LaserImpactStopEvent>(OnLaserImpactStopEvent);
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        /// <summary>
        /// Picks the fire loop by the kind of flammable: Gas uses the gas-pipe loop, OilSpill the
        /// lantern loop, and any other flammable plays nothing.
        /// </summary>
        private void OnFlamesStartEvent(FlamesStartEvent e)
        {
            LoopSet loopSet = null;
            if(e.Flammable is Gas)
            {
                loopSet = gaspipeFireLoop;
            }
            else if (e.Flammable is OilSpill)
            {
                loopSet = lanternFireLoop;
            }
            if (loopSet == null)
            {
                return;
            }
            StartLoop(loopSet, e.Flammable);
            // An oil spill's loop is asked to stop right after it starts, with a 1.5 argument, so
            // it does not wait for a FlamesStopEvent to end.
            if(e.Flammable is OilSpill)
            {
                StopLoop(loopSet, e.Flammable, 1.5f);
            }
        }

        /// <summary>
        /// Chooses the loop set by the same rule as OnFlamesStartEvent, since a stop reaches the
        /// loop that was started only through the same loop set and context object.
        /// </summary>
        private void OnFlamesStopEvent(FlamesStopEvent e)
        {
            LoopSet loopSet = null;
            if (e.Flammable is Gas)
            {
                loopSet = gaspipeFireLoop;
            }
            else if (e.Flammable is OilSpill)
            {
                loopSet = lanternFireLoop;
            }
            if (loopSet == null)
            {
                return;
            }
            StopLoop(loopSet, e.Flammable, 0.5f);
        }

        private void OnConveyorTurnEvent(ConveyorTurnEvent evt)
        {
            // A conveyor turn plays a one-shot clip with the conveyor as context, not a loop.
            TryPlay(conveyor, evt.Conveyor);
        }

        private void OnLaserImpactStartEvent(LaserImpactStartEvent evt)
        {
            // Laser impact plays its own loop, keyed by the laser end point.
            StartLoop(laserImpactLoop, evt.LaserEndPoint);
        }

        private void OnLaserImpactStopEvent(LaserImpactStopEvent evt)
        {
            // Uses the same end point object as the start event, so the stop reaches the loop that
            // the start created.
            StopLoop(laserImpactLoop, evt.LaserEndPoint);
        }

        private void OnLiftStartEvent(LiftStartEvent evt)
        {
            // Only the three lift types get the lift loop; other puzzle elements that raise lift
            // events stay silent. The stop handler applies the same filter.
            if(evt.PuzzleElement is DirectionalSurfaceLift || evt.PuzzleElement is Lift || evt.PuzzleElement is SurfaceLift)
                StartLoop(liftLoop, evt.PuzzleElement);
        }

        private void OnLiftStopEvent(LiftStopEvent evt)
        {
            if (evt.PuzzleElement is DirectionalSurfaceLift || evt.PuzzleElement is Lift || evt.PuzzleElement is SurfaceLift)
                StopLoop(liftLoop, evt.PuzzleElement);
        }

        private void OnLaserStartEvent(LaserStartEvent evt)
        {
            StartLoop(laserLoop, evt.Laser, 0.1f);
        }

        private void OnLaserStopEvent(LaserStopEvent evt)
        {
            StopLoop(laserLoop, evt.Laser, 0.1f);
        }

        private void OnPressurePlateOnEvent(PressurePlateOnEvent evt)
        {
            // Played at the plate's world position rather than in 2D.
            TryPlay3D(pressurePlateOn, evt.PressurePlate.transform.position);
        }

        private void OnPressurePlateOffEvent(PressurePlateOffEvent evt)
        {
            TryPlay3D(pressurePlateOff, evt.PressurePlate.transform.position);
        }

        /// <summary>
        /// Mirrors Init one for one; a subscription added there without a removal here would keep
        /// calling this object after cleanup.
        /// </summary>
        public override void OnCleanup()
        {
            base.OnCleanup();
            globalEvents.UnsubscribeToAnyEvent(OnAnyEvent);
            globalEvents.Unsubscribe<ExplosionEvent>(OnExplosionEvent);
            globalEvents.Unsubscribe<LightningEvent>(OnLightningEvent);
            globalEvents.Unsubscribe<LeakableStartLeakingEvent>(OnLeakableStartLeakingEvent);
            globalEvents.Unsubscribe<LeakableStopLeakingEvent>(OnLeakableStopLeakingEvent);
            globalEvents.Unsubscribe<ElectrifyStartEvent>(OnElectrifyStartEvent);
            globalEvents.Unsubscribe<ElectrifyStopEvent>(OnElectrifyStopEvent);
            globalEvents.Unsubscribe<ElectrifierStartEvent>(OnElectrifierStartEvent);
            globalEvents.Unsubscribe<ElectrifierStopEvent>(OnElectrifierStopEvent);
            globalEvents.Unsubscribe<FlamesStartEvent>(OnFlamesStartEvent);
            globalEvents.Unsubscribe<FlamesStopEvent>(OnFlamesStopEvent);
            globalEvents.Unsubscribe<LaserStartEvent>(OnLaserStartEvent);
            globalEvents.Unsubscribe<LaserStopEvent>(OnLaserStopEvent);
            globalEvents.Unsubscribe<PressurePlateOnEvent>(OnPressurePlateOnEvent);
            globalEvents.Unsubscribe<PressurePlateOffEvent>(OnPressurePlateOffEvent);
            globalEvents.Unsubscribe<LiftStartEvent>(OnLiftStartEvent);
            globalEvents.Unsubscribe<LiftStopEvent>(OnLiftStopEvent);
            globalEvents.Unsubscribe<ConveyorTurnEvent>(OnConveyorTurnEvent);
            globalEvents.Unsubscribe<LaserImpactStartEvent>(OnLaserImpactStartEvent);
            globalEvents.Unsubscribe<LaserImpactStopEvent>(OnLaserImpactStopEvent);
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }

        /// <summary>
        /// Routes by exact type comparison, so a subclass of any listed event type is not matched
        /// by its branch and falls through to the impact check. Events that are not
        /// IInteractionEvent are ignored.
        /// </summary>
        private void OnAnyEvent(object e)
        {
            IInteractionEvent interactionEvent = e as IInteractionEvent;
            if (interactionEvent == null)
                return;
            if(interactionEvent.GetType() == typeof(PushEvent) || interactionEvent.GetType() == typeof(PullEvent))
            {
                HandlePushPullEvent(interactionEvent);
            }
            else if(interactionEvent.GetType() == typeof(SlideStartEvent))
            {
                HandleSlideStartEvent(interactionEvent);
            }else if(interactionEvent.GetType() == typeof(SlideStopEvent))
            {
                HandleSlideStopEvent(interactionEvent);
            }
            else if(interactionEvent.GetType() == typeof(EnterVehicleEvent))
            {
                HandleEnterVehicleEvent(interactionEvent);
            }
            else if(interactionEvent.GetType() == typeof(ExitVehicleEvent))
            {
                HandleExitVehicleEvent(interactionEvent);
            }
            else if(interactionEvent.InteractionInfo != null && interactionEvent.InteractionInfo.TryGet(out ImpactInfo impactInfo))
            {
                HandleImpactEvent(impactInfo);
                return;
            }
        }

        private void OnExplosionEvent(ExplosionEvent e)
        {
            TryPlay2D(explosion);
        }

        /// <summary>
        /// Starts at 0, so a lightning event within the first 0.2 s of play is skipped.
        /// </summary>
        private float lastLightningTime;

        private void OnLightningEvent(LightningEvent e)
        {
            // Throttles lightning to one clip per 0.2 s: a strike at 5.0 plays, one at 5.15 is
            // skipped (5.15 > 5.2 fails), one at 5.25 plays. Skipped events do not move the
            // timestamp.
            if(Time.time > lastLightningTime + 0.2f)
            {
                TryPlay2D(lightning);
                lastLightningTime = Time.time;
            }
        }

        private void OnLeakableStartLeakingEvent(LeakableStartLeakingEvent e)
        {
            // Start and stop use the same water loop and leaker as context but pass different
            // float arguments, 0.5 and 1.5.
            StartLoop(waterLoop, e.Leaker, 0.5f);
        }
        private void OnLeakableStopLeakingEvent(LeakableStopLeakingEvent e)
        {
            StopLoop(waterLoop, e.Leaker, 1.5f);
        }

        private void OnElectrifyStartEvent(ElectrifyStartEvent e)
        {
            // ISwimmable targets take electricityWaterLoop and everything else takes
            // electricityMetalLoop; the stop handler repeats this test so that it reaches the same
            // loop.
            LoopSet loopSet = e.Electrifiable is ISwimmable ? electricityWaterLoop : electricityMetalLoop;
            StartLoop(loopSet, e.Electrifiable, 0.1f);
        }

        private void OnElectrifyStopEvent(ElectrifyStopEvent e)
        {
            LoopSet loopSet = e.Electrifiable is ISwimmable ? electricityWaterLoop : electricityMetalLoop;
            StopLoop(loopSet, e.Electrifiable, 0.1f);
        }

        private void OnElectrifierStartEvent(ElectrifierStartEvent e)
        {
            StartLoop(electricalWireLoop, e.Electrifier, 0.1f);
        }

        private void OnElectrifierStopEvent(ElectrifierStopEvent e)
        {
            StopLoop(electricalWireLoop, e.Electrifier, 0.1f);
        }

        /// <summary>
        /// Stops every loop whatever the load mode, so an additive load also silences loops from
        /// scenes that are still open. It iterates a copy, so the iteration stays valid even if
        /// stopping a player changes loops, and then empties the map.
        /// </summary>
        private void OnSceneLoaded(Scene scene, LoadSceneMode loadSceneMode)
        {
            Dictionary<object, AudioPlayer> duplicateLoops = new Dictionary<object, AudioPlayer>(loops);
            foreach (var loop in duplicateLoops)
            {
                loop.Value.FadeOutAndStop(0f);
            }
            loops.Clear();
        }

        private void HandlePushPullEvent(IInteractionEvent interactionEvent)
        {
            // An event without InteractionInfo plays nothing, like one without an element. The
            // Unity bool check also rejects destroyed elements.
            PuzzleElement puzzleElement = interactionEvent.InteractionInfo?.Get<PuzzleElementInteractionInfo>()?.Interactable;
            if (!puzzleElement)
            {
                return;
            }
            // Null for element types that have no push or pull clip, and then nothing plays.
            AudioAsset audioAsset = GetPushPullAudio(puzzleElement);
            if (audioAsset == null)
            {
                return;
            }
            TryPlay2D(audioAsset);
        }

        /// <summary>
        /// A slide loop starts only when the source or destination surface is ISlippery, or when
        /// the moved element is a ShoppingCart.
        /// </summary>
        private void HandleSlideStartEvent(IInteractionEvent interactionEvent)
        {
            if (interactionEvent.InteractionInfo == null)
            {
                UnityEngine.Debug.LogWarning("interactionEvent.InteractionInfo = null! Not able to play SlideStart audio");
                return;
            }
            IMovable player = interactionEvent.InteractionInfo.Get<PlayerInfo>()?.Player;
            IMovable puzzleElement = interactionEvent.InteractionInfo.Get<PuzzleElementInteractionInfo>()?.Interactable as IMovable;
            ISurfaceIdentifiable source = interactionEvent.InteractionInfo.Get<SurfaceNavigationInfo>()?.Source as ISurfaceIdentifiable;
            ISurfaceIdentifiable destintation = interactionEvent.InteractionInfo.Get<SurfaceNavigationInfo>()?.Destination as ISurfaceIdentifiable;
            bool isSourceSlippery = source is ISlippery;
            bool isDestinationSlippery = destintation is ISlippery;
            bool isShoppingCart = puzzleElement is ShoppingCart;
            if (isSourceSlippery || isDestinationSlippery || isShoppingCart)
            {
                // The moved element takes priority over the player as context and also picks the
                // loop set; if neither is an IMovable, nothing plays.
                var context = puzzleElement ?? player;
                if (context != null)
                {
                    var loopSet = GetSlideSet(context);
                    StartLoop(loopSet, context);
                }
            }
        }

        /// <summary>
        /// Unlike the start handler, this does not check surfaces, so it also sends stops for
        /// slides that never started a loop; context and set are chosen by the same rule, so a loop
        /// that did start is reached.
        /// </summary>
        private void HandleSlideStopEvent(IInteractionEvent interactionEvent)
        {
            if (interactionEvent.InteractionInfo == null)
            {
                UnityEngine.Debug.LogWarning("interactionEvent.InteractionInfo = null! Not able to stop SlideStart audio");
                return;
            }
            IMovable player = interactionEvent.InteractionInfo.Get<PlayerInfo>()?.Player;
            IMovable puzzleElement = interactionEvent.InteractionInfo.Get<PuzzleElementInteractionInfo>()?.Interactable as IMovable;
            var context = puzzleElement ?? player;
            if (context != null)
            {
                var loopSet = GetSlideSet(context);
                StopLoop(loopSet, context);
            }
        }

        private void HandleEnterVehicleEvent(IInteractionEvent interactionEvent)
        {
            if (interactionEvent.InteractionInfo != null && interactionEvent.InteractionInfo.TryGet(out EnterVehicleInteractionInfo enterVehicleInteractionInfo))
            {
                // The vehicle, not the entrance, is the loop context, so entering and leaving one
                // vehicle through different entrances still reach the same loop.
                StartLoop(busLoop, enterVehicleInteractionInfo.Entrance.Vehicle);
            }
        }

        private void HandleExitVehicleEvent(IInteractionEvent interactionEvent)
        {
            if (interactionEvent.InteractionInfo != null && interactionEvent.InteractionInfo.TryGet(out ExitVehicleInteractionInfo exitVehicleInteractionInfo))
            {
                StopLoop(busLoop, exitVehicleInteractionInfo.Entrance.Vehicle);
            }
        }

        /// <summary>
        /// Every matching entry plays, so two entries for the same impactor type and surface play
        /// two clips; a null impactor plays nothing.
        /// </summary>
        private void HandleImpactEvent(ImpactInfo impactInfo)
        {
            foreach(ObjectImpactAudio impactAudio in objectImpactAudio)
            {
                if (impactInfo.Impactor != null
                    && impactAudio.Impactor.IsOfType(impactInfo.Impactor.GetType())
                    && impactAudio.SurfaceType == impactInfo.SurfaceIdentifier)
                {
                    TryPlay2D(impactAudio.AudioAsset);
                }
            }
        }

        /// <summary>
        /// Checks Player first, then IBarrel, then ShoppingCart; any other context gets the generic
        /// object loop.
        /// </summary>
        private LoopSet GetSlideSet(object context)
        {
            if (context is Player)
            {
                return slidePlayerLoop;
            }
            else if (context is IBarrel)
            {
                return slideBarrelLoop;
            }
            else if (context is ShoppingCart)
            {
                return slideShoppingCartLoop;
            }
            else
            {
                return slideObjectLoop;
            }
        }

        /// <summary>
        /// MetalBox is tested before Box, so a type that is both gets the metal clip. A Box with
        /// the Plastic surface gets the container clip, and any other surface gets the wood clip.
        /// </summary>
        private AudioAsset GetPushPullAudio(PuzzleElement puzzleElement)
        {
            if (puzzleElement is MetalBox)
            {
                return metalBoxSurfaceInteractionAudio;
            }
            else if (puzzleElement is Box)
            {
                return (puzzleElement as Box).SurfaceIdentifier == SurfaceIdentifiers.Plastic ? containerSurfaceInteractionAudio : woodBoxSurfaceInteractionAudio;
            }
            else if (puzzleElement is IBarrel)
            {
                return oilBarrelSurfaceInteractionAudio;
            }
            else if (puzzleElement is ShoppingCart)
            {
                return shopppingCartSurfaceInteractionAudio;
            }
            return null;
        }
    }
}
