/*
 * A rule that holds whenever the player is not alive, read afresh on each access.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class PlayerDeadRule : Rule
	{
        Player player;
        
        public override bool Valid {
            get {
                return !player.Alive;
            }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
