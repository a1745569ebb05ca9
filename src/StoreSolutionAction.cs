/*
 * A node action that, when entered, tells HintRecordingService to record its last run; it does
 * nothing else.
 */
using Sticky.Utils.NodeCore;

namespace Game
{
    public class StoreSolutionAction : Action
    {
        public StoreSolutionAction() { }

        private HintRecordingService recordingService;

        public void InjectDependencies(HintRecordingService recordingService)
        {
            this.recordingService = recordingService;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            recordingService.RecordLast();
        }
    }
}
