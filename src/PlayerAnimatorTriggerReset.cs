/*
 * A node action that clears each named trigger on the player's animator when it activates. Each
 * name is turned into a parameter hash with Animator.StringToHash. An empty triggers array resets
 * nothing.
 */
using Sticky.Utils;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    public class PlayerAnimatorTriggerReset : Action
    {
        [SerializeField]
        private string[] triggers;

        private Player player;

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }

        public override void OnActivate()
        {
            foreach (string trigger in triggers)
            {
                player.AnimatorWrapper.ResetTrigger(Animator.StringToHash(trigger));
            }
        }
    }
}
