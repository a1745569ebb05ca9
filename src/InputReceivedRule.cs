/*
 * A rule that holds as soon as the player has a command; InterpretInputAction sets that command
 * from the player's inputs.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class InputReceivedRule : Rule
	{
        Player player;

        public override bool Valid {
            get {
                return player.Command != null;
            }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
