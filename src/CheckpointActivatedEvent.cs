/*
 * Flow event recording the checkpoint Node passed at construction, which cannot be reassigned from
 * outside.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class CheckpointActivatedEvent : FlowEvent {
        public Node CheckpointNode { get; private set; }

        public CheckpointActivatedEvent(Node checkpointNode) {
            CheckpointNode = checkpointNode;
        }
    }
}
