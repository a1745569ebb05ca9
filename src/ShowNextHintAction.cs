/*
 * A node action that asks HintPlaybackService to show the next hint, if one is available, each
 * time the action activates.
 */
using Sticky.Utils.NodeCore;

namespace Game
{
    public class ShowNextHintAction : Sticky.Utils.NodeCore.Action
    {
        private HintPlaybackService playback;

        private void InjectDependencies(HintPlaybackService playback)
        {
            this.playback = playback;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            playback.ShowNextHintIfAvailable();
        }
    }
}
