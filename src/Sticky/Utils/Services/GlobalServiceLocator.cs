using Sticky.Utils.Services.Internal;

namespace Sticky.Utils.Services {
	/// <summary>
	/// The locator of the whole game.
	/// </summary>
	public static class GlobalServiceLocator {
		public static readonly IServiceLocator Instance = new ServiceLocator();
	}
}
