using System;

namespace Sticky.Utils.NodeCore {
	/// <summary>
	/// A node of a flow state. OnActivate when the state is entered; OnWillDeactivate, then
	/// OnDeactivate, when it is left. Serialized fields come from the flow's data.
	/// </summary>
	[Serializable]
	public abstract class Action {
		public virtual void OnActivate() {
		}

		public virtual void OnWillDeactivate() {
		}

		public virtual void OnDeactivate() {
		}
	}
}
