/*
 * SetGraph passes the graph to the player first, then runs Initialize on each initializer the type
 * creator builds from the player and graph, in list order. Stop disposes the graph and clears it.
 */
using Sticky.Utils.Flow;
using System.Collections.Generic;

namespace Game
{
	public class World : IScopedService{
		private TypeCreator<IInitializer> creator;

		public World(Player player) {
			creator = new TypeCreator<IInitializer>();
			Player = player;
		}

		public LevelGraph Graph { get; private set; }
		public Player Player { get; private set; }

		public void SetGraph(LevelGraph graph) {
			Graph = graph;
			Player.SetGraph(graph);

			List<IInitializer> initializers = creator.CreateAll(Player, Graph);
			for (int i = 0; i < initializers.Count; i++) {
				initializers[i].Initialize();
            }
		}

		public void Start() {}

		public void Stop () {
			Graph.Dispose ();
			Graph = null;
		}
	}
}
