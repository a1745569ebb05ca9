using Sticky.Utils.Services;

namespace Sticky.Utils.Events {
	/// <summary>
	/// The game-wide event channel.
	/// </summary>
	public class GlobalEvents : EventDispatcher, IService {
	}
}
