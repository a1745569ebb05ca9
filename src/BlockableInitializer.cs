using UnityEngine;

namespace Game {
    /// <summary>
    /// Initializer that switches every player-blockable element of the level graph to blocking.
    /// </summary>
    public class BlockableInitializer : IInitializer {
        private readonly LevelGraph graph;

        public BlockableInitializer(Player player, LevelGraph graph) {
            this.graph = graph;
        }

        public void Initialize() {
            // Collects nodes typed as IPlayerBlockable; blocking is then switched on each node's
            // source element, not the node.
            var blockables = graph.GetNodes<IPlayerBlockable>(null);
            foreach (var blockable in blockables) {
                (blockable.SourceElement as IPlayerBlockable).SetBlocking(true);
            }
        }
    }
}
