using UnityEngine;

namespace Game
{
	/// <summary>
	/// A cart that can be moved around the level like a box; once pushed it keeps rolling.
	/// </summary>
	public class ShoppingCart : AnimatedElement, IPushable, IMovable, IKeepMotionable, IConductible
	{
		public Vector3 Momentum { get; set; }

		public bool HasMomentum => Momentum.sqrMagnitude > Mathf.Epsilon;
	}
}
