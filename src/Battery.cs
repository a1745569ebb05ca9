/*
 * Hiding a battery turns off its graphic and stops it from being pulled; showing it restores both.
 */
using UnityEngine;

namespace Game {
	public class Battery : MetalBox, ICharger {
		private bool canBePulled = true;

		public override bool CanBePulled => canBePulled;

		/// <summary>
		/// Linkability follows pullability, so a hidden battery also cannot be linked.
		/// </summary>
		public override bool IsLinkable => CanBePulled;
		
		public void Hide()
		{
			canBePulled = false;
			graphic.gameObject.SetActive(false);
		}

		public void Show()
		{
			canBePulled = true;
			graphic.gameObject.SetActive(true);
		}
	}
}
