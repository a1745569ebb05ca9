using System;
using System.Collections.Generic;
using Game.Animation;
using Sticky.Utils.Actors;
using Sticky.Utils.Animations;

namespace Game {
	/// <summary>
	/// Sets one trigger on an animated object and the triggers of up to two other animators
	/// alongside it, then calls back when the states end.
	/// </summary>
	public class AnimationHelper : IDisposable {
		private readonly IAnimated animated;
		private readonly int animationHash;
		private readonly List<AnimatorParamData> others = new List<AnimatorParamData>();
		private readonly List<KeyValuePair<BiomechanicStateHandler, Action<int>>> listeners = new List<KeyValuePair<BiomechanicStateHandler, Action<int>>>();
		private int pending;

		public AnimationHelper(IAnimated animated, int animationHash, AnimatorParamData? prePostData = null, AnimatorParamData? overridePostData = null) {
			this.animated = animated;
			this.animationHash = animationHash;
			if (prePostData.HasValue) {
				others.Add(prePostData.Value);
			}
			if (overridePostData.HasValue) {
				others.Add(overridePostData.Value);
			}
		}

		/// <summary>
		/// The other animator plays the same trigger and is not waited for.
		/// </summary>
		public AnimationHelper(IAnimated animated, int animationHash, AnimatorWrapper animator)
			: this(animated, animationHash, new AnimatorParamData(animator, null, animationHash)) {
		}

		/// <summary>
		/// finishedCallback runs when the animated object's state ends; completedCallback once that
		/// state and the last state of every other animator that has a state handler have ended.
		/// </summary>
		public void Animate(Action finishedCallback, Action completedCallback = null) {
			// Every trigger is set before listening, so a state that a trigger cuts short is not
			// taken for the end of the new one.
			animated.AnimatorWrapper.SetTrigger(animationHash);
			foreach (var other in others) {
				foreach (var hash in other.Hashes) {
					other.Animator.SetTrigger(hash);
				}
			}

			pending = 1;
			WaitForExit(animated.StateHandler, animationHash, () => {
				finishedCallback();
				OnStateDone(completedCallback);
			});
			foreach (var other in others) {
				if (other.StateHandler != null && other.Hashes.Length > 0) {
					pending++;
					WaitForExit(other.StateHandler, other.Hashes[other.Hashes.Length - 1], () => OnStateDone(completedCallback));
				}
			}
		}

		public void Dispose() {
			foreach (var listener in listeners) {
				listener.Key.StateExitedEvent -= listener.Value;
			}
			listeners.Clear();
		}

		private void OnStateDone(Action completedCallback) {
			pending--;
			if (pending == 0 && completedCallback != null) {
				completedCallback();
			}
		}

		private void WaitForExit(BiomechanicStateHandler stateHandler, int hash, Action callback) {
			KeyValuePair<BiomechanicStateHandler, Action<int>> entry = default(KeyValuePair<BiomechanicStateHandler, Action<int>>);
			Action<int> listener = stateHash => {
				if (stateHash == hash) {
					stateHandler.StateExitedEvent -= entry.Value;
					listeners.Remove(entry);
					callback();
				}
			};
			entry = new KeyValuePair<BiomechanicStateHandler, Action<int>>(stateHandler, listener);
			stateHandler.StateExitedEvent += listener;
			listeners.Add(entry);
		}
	}
}
