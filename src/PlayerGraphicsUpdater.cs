/*
 * Each frame, if the player's animator has a layer named HeavyToolLayer, sets that layer's weight
 * to 1 when the inventory holds a Hammer and 0 otherwise, and copies the same flag into the
 * heavy-tool bool. It subscribes to the callback service's update event on construction and
 * unsubscribes in Dispose, which Player.Stop calls.
 */
using UnityEngine;
using System;
using Sticky.Utils;
using Sticky.Utils.Animations;
using Sticky.Utils.Services;

namespace Game {
	public class PlayerGraphicsUpdater : IDisposable {
		private Player player;
		private RuntimeAnimatorController normalController;
		private RuntimeAnimatorController floatingSurfaceController;
		private RuntimeAnimatorController swimController;
		private ICallbackService callbackService;

		public PlayerGraphicsUpdater(Player player, PlayerStartLocation playerStartLocation) {
			this.player = player;
			callbackService = GlobalServiceLocator.Instance.Get<ICallbackService>();
			callbackService.UpdateEvent += Update;
		}

		private Inventory Inventory => player.Inventory;
		private AnimatorWrapper AnimatorWrapper => player.AnimatorWrapper;


		public void Dispose() {
			callbackService.UpdateEvent -= Update;
		}
		
		public void Update() {
			ManageLayers();
		}

		private void ManageLayers() {
			var layerIndex = AnimatorWrapper.GetLayerIndex("HeavyToolLayer");
			// A missing layer also skips setting the bool.
			if (layerIndex == -1) {
				return;
			}
			var has = Inventory.Has<Hammer>();
			AnimatorWrapper.SetLayerWeight(layerIndex, !has ? 0 : 1);

			AnimatorWrapper.SetBool(AnimationConstants.HAS_HEAVY_TOOL_HASH, has);
		}
	}
}
