/*
 * A rule that holds when the player has at least one puzzle input, as set by ValidateInputAction
 * or ValidateInputService.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class InputValidatedRule : Rule
	{
        Player player;
        
        public override bool Valid {
            get {
                return player.Inputs.Count > 0;
            }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
