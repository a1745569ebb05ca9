using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// An electrical switch the player turns by hand; it turns the electrifiers it powers on and off
	/// with it.
	/// </summary>
	public class ElectricalSwitch : InteractiveElement, IManipulableSwitch {
		/// <summary>
		/// The powered elements; each is an IElectrifier.
		/// </summary>
		[SerializeField]
		private List<PuzzleElement> electrifiers = new List<PuzzleElement>();

		private bool isOn;

		public bool IsOn {
			get { return isOn; }
			set {
				isOn = value;
				foreach (var electrifier in electrifiers) {
					((IElectrifier)electrifier).IsOn = value;
				}
			}
		}

		public bool FirstTimeUse { get; set; } = true;
	}
}
