/*
 * A rule that holds while BlockGameInputService is not blocked: before that service first starts,
 * or after it stops.
 */
using System;
using Sticky.Utils.GameService;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class GameInputNotBlockedRule : Rule
	{
        BlockGameInputService blockGameInputService;
        
        public override bool Valid {
            get {
                return !blockGameInputService.Blocked;
            }
        }

        public void InjectDependencies(BlockGameInputService blockGameInputService)
        {
            this.blockGameInputService = blockGameInputService;
        }
    }
}
