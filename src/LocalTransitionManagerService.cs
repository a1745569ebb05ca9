using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Plays the transition animations of a group of screen elements: the elements of a group are
	/// the animated objects tagged with its name.
	/// </summary>
	public class LocalTransitionManagerService : IService
	{
		private static readonly int OUTRO_HASH = Animator.StringToHash("Outro");

		/// <summary>
		/// Calls onComplete once every element of the group has played its outro, at once when the
		/// group has none.
		/// </summary>
		public void StartOutroAnimations(string group, System.Action onComplete)
		{
			var playing = new List<Animator>();
			foreach (var animator in Object.FindObjectsOfType<Animator>())
			{
				if (animator.CompareTag(group))
				{
					playing.Add(animator);
				}
			}
			if (playing.Count == 0)
			{
				onComplete();
				return;
			}
			foreach (var animator in playing.ToArray())
			{
				System.Action<int, int> exited = null;
				exited = (layer, stateHash) => {
					if (stateHash != OUTRO_HASH)
					{
						return;
					}
					animator.StateExited -= exited;
					playing.Remove(animator);
					if (playing.Count == 0)
					{
						onComplete();
					}
				};
				animator.StateExited += exited;
				animator.Play(OUTRO_HASH);
			}
		}
	}
}
