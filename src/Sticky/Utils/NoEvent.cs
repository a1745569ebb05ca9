using Sticky.Utils.Flow;

namespace Sticky.Utils {
	public class NoEvent : FlowEvent {
	}
}
