using Sticky.Utils.Flow;

namespace Sticky.Utils {
	/// <summary>
	/// Has no members of its own; only its type sets it apart.
	/// </summary>
	public class YesEvent : FlowEvent {
	}
}
