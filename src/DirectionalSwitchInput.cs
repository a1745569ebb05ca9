/*
 * Waits for a press on one side button of a directional switch, built by
 * DirectionalSwitchInputHelper, then returns a DirectionalSwitchCommand carrying the switch node,
 * the button's shifted position and its direction. Until the press, GetCommand returns null.
 */
using UnityEngine;

namespace Game
{
	public class DirectionalSwitchInput : IPuzzleInput
	{
		private readonly DirectionalSwitchInputHelper inputHelper;
		private readonly Player player;

		private readonly LevelGraph graph;
		private readonly Node switchObject;
		public DirectionalSwitchInput(Player player, LevelGraph graph, Node switchObject, DirectionCommand command)
		{
			this.player = player;
			this.graph = graph;
			this.switchObject = switchObject;
			inputHelper = new DirectionalSwitchInputHelper(player, switchObject, command);
		}

		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			if (inputHelper.InputReceived)
			{
				return new DirectionalSwitchCommand(player, graph, switchObject, inputHelper.GizmoPosition, inputHelper.Direction);
			}
			return null;
		}

	}
}
