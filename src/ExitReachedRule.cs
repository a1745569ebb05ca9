/*
 * A rule that becomes valid once a WinEvent arrives on the global event bus while the rule is
 * active.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Injection;
using Sticky.Utils.NodeCore;
using Sticky.Utils.Services;

namespace Game
{
	[Serializable]
	public class ExitReachedRule : Rule
	{
        /// <summary>
        /// Never set back to false, so once a win is seen the rule stays valid for the life of this
        /// instance, even after deactivation.
        /// </summary>
        bool valid = false;
        
        public override bool Valid {
            get {
                return valid;
            }
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            // The bus is taken from the global locator, not injected; OnDeactivate must get the
            // same instance for the unsubscribe to match.
            var gs = GlobalServiceLocator.Instance.Get<Sticky.Utils.Events.GlobalEvents> ();
            gs.Subscribe<WinEvent> (OnWinEvent);
        }

        public override void OnDeactivate ()
        {
            base.OnDeactivate();
            var gs = GlobalServiceLocator.Instance.Get<Sticky.Utils.Events.GlobalEvents> ();
            gs.Unsubscribe<WinEvent> (OnWinEvent);
        }

        void OnWinEvent (WinEvent evt)
        {
            valid = true;
        }
    }
}
