using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A cart that can be moved around the level like a box; once pushed it keeps rolling.
	/// </summary>
	public class ShoppingCart : PuzzleElement, IPushable, IMovable, IKeepMotionable, IConductible
	{
		public Vector3 Momentum { get; set; }

		public bool HasMomentum => Momentum.sqrMagnitude > Mathf.Epsilon;

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake()
		{
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
