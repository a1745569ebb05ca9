using System;

namespace Sticky.Utils.NodeCore {
	/// <summary>
	/// A guard of a flow transition, read every frame while the transition's state is active.
	/// OnActivate and OnDeactivate come with that state.
	/// </summary>
	[Serializable]
	public abstract class Rule {
		public abstract bool Valid { get; }

		public virtual string DisplayName {
			get { return GetType().Name; }
		}

		public virtual void OnActivate() {
		}

		public virtual void OnDeactivate() {
		}
	}
}
