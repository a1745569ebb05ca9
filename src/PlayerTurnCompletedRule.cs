/*
 * A rule that holds once the player's command exists and reports Completed; it is false after
 * ExecuteCommandAction consumes the command.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class PlayerTurnCompletedRule : Rule
	{
        Player player;
        
        public override bool Valid {
            get {
                return player.Command != null && player.Command.Completed;
            }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
