/*
 * A node action that starts a retry through ReplayService on entry. The retry reloads the current
 * mission behind a quick-load popup and restores the player's checkpoints.
 */
using System;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    [Serializable]
    public class ReloadSceneAction : Action
    {
        private ReplayService replayService;

        public ReloadSceneAction() { }

        public void InjectDependencies(ReplayService replayService)
        {
            this.replayService = replayService;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            replayService.Replay();
        }
    }
}
