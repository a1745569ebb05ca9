/*
 * Spawns a clickable plank target at each candidate position and records which position belongs to
 * which target, so a click can be mapped back to its world position.
 */
using Sticky.Utils.Services;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{

	public class DropItemInputHelper : IDisposable
	{
		private readonly Dictionary<IInputComponent, Vector3> interactors;

		public DropItemInputHelper(Player player, IEnumerable<Vector3> positions)
		{
			interactors = new Dictionary<IInputComponent, Vector3>();

			var prefabs = GlobalServiceLocator.Instance.Get<InteractionPrefabs>();

			foreach (var pos in positions)
			{
				// Each target faces along the line from the player's current node surface to the
				// drop spot.
				var forward = (pos - player.CurrentNode.SurfacePosition).normalized;
				var dropQuad = prefabs.InstantiateInteractionPrefab(InteractionPrefabs.InteractionType.Plank, pos, forward);
				dropQuad.OnInputReceived += OnInputReceived;
				interactors.Add(dropQuad, pos);
			}
		}

		public Vector3 InteractionPosition { get; private set; }
		public bool InputReceived { get; private set; }

		private void OnInputReceived(IInputComponent c)
		{
			InputReceived = true;
			// A later click overwrites the position, and InputReceived stays true.
			InteractionPosition = interactors[c];
		}

		public void Dispose()
		{
			foreach (var dq in interactors.Keys)
			{
				dq.Dispose();
			}

		}
	}
}
