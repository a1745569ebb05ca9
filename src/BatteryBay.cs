using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A bay a battery is pushed onto to dock; it is on while the battery is in it.
	/// </summary>
	public class BatteryBay : PuzzleElement, IBatteryBay, ISurface, IAnimated {
		public bool IsOn { get; set; }

		public ICharger Charger { get; set; }

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
