/*
 * A node action that raises RemoveLoading.RemoveOnLoad when it deactivates, not when it activates.
 * Any subscribed RemoveLoading objects then destroy themselves as this action ends.
 */
using Sticky.Utils.Events;
using Sticky.Utils.NodeCore;

namespace Game
{
    public class RemoveLoadingAction : Sticky.Utils.NodeCore.Action
    {
        private GlobalEvents globalEvents;

        public void InjectDependencies(GlobalEvents globalEvents)
        {
            this.globalEvents = globalEvents;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            globalEvents.Invoke<RemoveLoading.RemoveOnLoad>(new RemoveLoading.RemoveOnLoad());
        }
    }
}
