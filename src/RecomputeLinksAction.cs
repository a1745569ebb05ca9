/*
 * A node action that, on entry, drops the player's environment executors, recomputes the level
 * graph's links and then lets the player check its current node.
 */
using System;
using Sticky.Utils.InputHandling;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
	[Serializable]
	public class RecomputeLinksAction : Action
	{
        private LevelGraph graph;
        private Player player;

        public RecomputeLinksAction() {}

        public void InjectDependencies(World world)
        {
            this.graph = world.Graph;
            this.player = world.Player;
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            player.ConsumeEnvironmentExecutors();
            graph.RecomputeLinks();
            // This runs after RecomputeLinks, so the player's node check sees the new links.
            player.UpdateCurrentNodeIfNecessary (graph);
        }
    }
}
