/*
 * A rule that holds once every environment executor held by the player reports Completed.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class EnvironmentTurnCompletedRule : Rule
	{
        Player player;

        public override bool Valid {
            get {
                // Starts true, so when the player holds no executors the rule holds at once.
                bool valid = true;
                for(int i = 0; i < player.EnvironmentExecutors.Count; i++)
                {
                    valid = valid && player.EnvironmentExecutors[i].Completed;
                }
                return valid;
            }
        }

        public void InjectDependencies(Player player)
        {
            this.player = player;
        }
    }
}
