using Sticky.Utils.Events;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A belt tile to stand on. While running, what stands on it is carried one node a turn along
	/// the belt's forward direction.
	/// </summary>
	public class Conveyor : Surface, IConveyor {
		[SerializeField]
		private bool isRunning = true;

		private GlobalEvents globalEvents;

		public bool IsRunning {
			get { return isRunning; }
		}

		public Vector3 CurrentDirection {
			get {
				var forward = transform.forward;
				return new Vector3(Mathf.Round(forward.x), 0f, Mathf.Round(forward.z));
			}
		}

		public void InjectDependencies(GlobalEvents globalEvents) {
			this.globalEvents = globalEvents;
		}

		/// <summary>
		/// Called once a pass after the belt's load was gathered. The direction follows the belt's
		/// facing, so there is nothing to undo; a running belt tells that it turned.
		/// </summary>
		public void ResetDirection() {
			if (isRunning && globalEvents != null) {
				globalEvents.Invoke(new ConveyorTurnEvent(this));
			}
		}
	}
}
