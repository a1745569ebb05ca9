/*
 * ElectrifyExecutor decides each pass which electrifiable elements are live and kills the player
 * on contact; ElectrifyVisualisationExecutor, marked final, shows or removes the effect to match.
 * Both build their element list from the graph's unique multi-node electrifiables plus every
 * single-node electrifiable. The first computes the live set from the contact points of
 * electrifiers that are on, writes the Electrified flag on every element and raises start or stop
 * events only when that flag changes. The second reads that flag and calls the shared
 * ElectrifyService.
 */
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class ElectrifyExecutor: IEnvironmentExecutor
    {
        #region Fields
        private readonly List<IElectrifiable> electrifiables;
        private readonly Player player;
        private readonly LevelGraph graph;
        private GlobalEvents globalEvents;
        #endregion

        #region Construction
        public ElectrifyExecutor(Player player, LevelGraph graph)
        {
            this.player = player;
            this.graph = graph;
            List<Node> electrifiableNodes = graph.GetNodes<IElectrifiable>();
            // Elements spanning several nodes come from GetUniqueMultiNode, so they are skipped in
            // the per-node loop below and not added twice.
            this.electrifiables = graph.GetUniqueMultiNode<IElectrifiable>();
            for (int i = 0; i < electrifiableNodes.Count; i++)
            {
                if(electrifiableNodes[i].SourceElement is MultiNodePuzzleElement)
                    continue;
                this.electrifiables.Add(electrifiableNodes[i].SourceElement as IElectrifiable);
            }
            this.globalEvents = GlobalServiceLocator.Instance.Get<GlobalEvents>();
        }
        #endregion

        #region IEnvironmentExecutor
        public bool Completed { get; private set; }
        public bool Final { get => false; }
        public bool Continuous { get => true; }
        public int Priority { get => 300; }
        public bool First { get => !this.Final; }

        public void Execute()
        {
            List<Node> electrifiers = this.graph.GetNodes<IElectrifier>();
            List<IElectrifiable> finalElectrifyList = new List<IElectrifiable>();
            for (int i = 0; i < electrifiers.Count; i++)
            {
                var electrifier = electrifiers[i].SourceElement as IElectrifier;
                
                if(electrifier.IsOn)
                {
                    var lightning = electrifiers[i].SourceElement as Lightning;

                    if(lightning != null)
                    {
                        // For lightning, the player is hit when standing on its node, or, while
                        // the lightning is unanchored, on the node it last occupied.
                        if(this.graph.OnSameNode(electrifiers[i], player.CurrentNode) ||
                            (lightning.Anchor == null && lightning.PreviousNode != null && this.graph.OnSameNode(lightning.PreviousNode, player.CurrentNode)))
                            this.HandleElectrocution(null);
                    }

                    for (int j = 0; j < this.electrifiables.Count; j++)
                    {
                        if(this.electrifiables[j] == null)
                            continue;
                        
                        IElectrifiable electrifiable = this.electrifiables[j];

                        // An element is live when its current box contains the electrifier's
                        // contact point; an element reached by several electrifiers is added once
                        // per contact, which the Contains test below tolerates.
                        if(electrifiable.CurrentBox.Contains(electrifier.ContactPoint))
                        {
                            finalElectrifyList.Add(electrifiable);

                            // Standing on a live element kills the player, once however many hit it.
                            if(this.player.CurrentNode.SourceElement == (PuzzleElement)electrifiable)
                            {
                                this.HandleElectrocution(electrifiable);
                            }
                        }
                    }
                }
            }

            // Example: an element live last pass and not reached now is set false and raises
            // ElectrifyStopEvent, while one live both times raises nothing.
            for (int i = 0; i < this.electrifiables.Count; i++)
            {
                bool wasElectrified = this.electrifiables[i].Electrified;
                bool shouldBeElectrified = finalElectrifyList.Contains(this.electrifiables[i]);

                this.electrifiables[i].Electrified = shouldBeElectrified;

                if(!wasElectrified && shouldBeElectrified != false)
                {
                    this.globalEvents.Invoke<ElectrifyStartEvent>(new ElectrifyStartEvent(this.electrifiables[i]));
                }
                else if(wasElectrified && !shouldBeElectrified)
                {
                    this.globalEvents.Invoke<ElectrifyStopEvent>(new ElectrifyStopEvent(this.electrifiables[i]));
                }
            }   

            this.Completed = true;
        }

        public void Dispose()
        {
        }
        #endregion

        private void HandleElectrocution(IElectrifiable electrifiable)
        {
            // Returning when the player is already dead makes several hits in one pass kill only
            // once.
            if (!this.player.Alive)
                return;
            // Swimmable elements pick the swimming kill animation; a null element from a lightning
            // hit gives the common one.
            KillAnimator.KillType killType = electrifiable is ISwimmable ?  KillAnimator.KillType.Swimming : KillAnimator.KillType.Common;
            KillAnimator animator = new KillAnimator(this.player, killType);
            this.player.Kill();
            animator.Animate(() =>
            {
                
            });
        }
    }

    public class ElectrifyVisualisationExecutor: IEnvironmentExecutor
    {
        #region Fields
        private readonly List<IElectrifiable> electrifiables;
        private readonly LevelGraph graph;
        private readonly ElectrifyService electrifyService;
        #endregion

        #region Construction
        public ElectrifyVisualisationExecutor(Player player,LevelGraph graph)
        {
            this.graph = graph;
            this.electrifyService = GlobalServiceLocator.Instance.Get<ElectrifyService>();

            this.electrifiables = graph.GetUniqueMultiNode<IElectrifiable>();
            List<Node> electrifiableNodes = graph.GetNodes<IElectrifiable>();
            for (int i = 0; i < electrifiableNodes.Count; i++)
            {
                if(electrifiableNodes[i].SourceElement is MultiNodePuzzleElement)
                    continue;
                this.electrifiables.Add(electrifiableNodes[i].SourceElement as IElectrifiable);
            }
        }
        #endregion

        #region IEnvironmentExecutor
        /// <summary>
        /// Completed is always true because this executor starts no animation; it is marked final
        /// and has priority 30000.
        /// </summary>
        public bool Completed { get => true; }

        public bool Final { get => true; }

        public bool Continuous { get => false; }

        public int Priority { get => 30000; }

        public bool First { get => !Final; }

        public void Execute()
        {
            // Every element goes to either TryElectrify or StopElectrify each pass, so the service
            // receives the full state rather than only the changes.
            for (int i = 0; i < electrifiables.Count; i++)
            {
                if(this.electrifiables[i].Electrified)
                    this.electrifyService.TryElectrify(this.graph, this.electrifiables[i]);
                else
                    this.electrifyService.StopElectrify(this.graph, this.electrifiables[i]);
            }
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
