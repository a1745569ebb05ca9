/*
 * Offers a pull through an ArrowInputHelper built on the object and the far node. Once the helper
 * reports InputReceived, GetCommand returns a PullCommand for that object, the player, the far
 * node and the graph, and it returns null before that.
 */
using UnityEngine;

namespace Game
{
	public class PullInput : IPuzzleInput
	{
		private readonly Node objectToPull;
		private readonly Player player;
		private readonly Node farNode;
		private readonly ArrowInputHelper inputHelper;
		private readonly LevelGraph graph;

		public PullInput(Node objectToPull, Player player, Node farNode, LevelGraph graph)
		{
			this.objectToPull = objectToPull;
			this.player = player;
			this.farNode = farNode;
			this.graph = graph;
			inputHelper = new ArrowInputHelper(objectToPull, farNode);
		}

		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			return CreateCommand();
		}

		private PullCommand CreateCommand()
		{
			if (inputHelper.InputReceived)
			{
				return new PullCommand(objectToPull, player, farNode, graph);
			}
			return null;
		}

	}
}
