/*
 * A rule that holds when the player has at least one checkpoint, or when a replay is under way.
 */
using System;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class HasCheckpointRule : Rule
	{
        Player player;
        ReplayService replayService;

        public override bool Valid {
            get {
                // IsReplay is set as soon as Replay begins, so during a retry this holds even
                // before the checkpoints are added back.
                return player.Checkpoints.Count > 0 || replayService.IsReplay;
            }
        }

        public void InjectDependencies(Player player, ReplayService replayService)
        {
            this.player = player;
            this.replayService = replayService;
        }
    }
}
