using Sticky.Utils.Events;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A live wire end lying on what it electrifies, without keeping anyone off that surface.
	/// Turning it on or off raises ElectrifierStartEvent or ElectrifierStopEvent.
	/// </summary>
	public class Electrifier : PuzzleElement, IElectrifier {
		[SerializeField]
		private bool isOn = true;

		private GlobalEvents globalEvents;

		public override bool IsBlocking => false;

		public bool IsOn {
			get { return isOn; }
			set {
				if (isOn != value) {
					isOn = value;
					RaiseState();
				}
			}
		}

		public Vector3 ContactPoint => Position;

		public void InjectDependencies(GlobalEvents globalEvents) {
			this.globalEvents = globalEvents;
			if (isOn) {
				RaiseState();
			}
		}

		private void RaiseState() {
			if (globalEvents == null) {
				return;
			}
			if (isOn) {
				globalEvents.Invoke(new ElectrifierStartEvent(this));
			} else {
				globalEvents.Invoke(new ElectrifierStopEvent(this));
			}
		}
	}
}
