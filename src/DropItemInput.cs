/*
 * Lets the player drop an item on one of several offered positions. DropItemInputHelper shows a
 * target at each position, and GetCommand returns a DropItemCommand for the item at the clicked
 * position, or null until a click.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class DropItemInput : IPuzzleInput
	{

		private readonly Player player;
		private readonly DropItemInputHelper inputHelper;
		private readonly Node item;

		public DropItemInput(Player player, Node item, IEnumerable<Vector3> positions)
		{
			this.player = player;
			this.item = item;
			inputHelper = new DropItemInputHelper(player, positions);
		}
		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			if (inputHelper.InputReceived)
			{
				return new DropItemCommand(player, item, inputHelper.InteractionPosition);
			}

			return null;
		}

	}
}
