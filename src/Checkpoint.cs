using Sticky.Utils.Events;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A place on a surface: the first time the player enters the node there, it becomes one of
	/// the player's checkpoints and CheckpointActivatedEvent is raised.
	/// </summary>
	public class Checkpoint : MonoBehaviour {
		private Player player;
		private GlobalEvents globalEvents;

		public void InjectDependencies(Player player, GlobalEvents globalEvents) {
			this.player = player;
			this.globalEvents = globalEvents;
			player.OnNodeEntered += OnNodeEntered;
		}

		protected void OnDestroy() {
			if (player != null) {
				player.OnNodeEntered -= OnNodeEntered;
			}
		}

		private void OnNodeEntered(Node node) {
			if ((node.SurfacePosition - transform.position).sqrMagnitude < 0.25f && !player.HasCheckpoint(node)) {
				player.AddCheckpoint(node);
				globalEvents.Invoke(new CheckpointActivatedEvent(node));
			}
		}
	}
}
