/*
 * Builds the game's debug menu service for the service locator, passing it the
 * UnityCallbackService found in that same locator.
 */
using Sticky.Utils.DebugMenu;
using Sticky.Utils.Services;

namespace Game
{
	public class GameDebugMenuServiceFactory : IServiceFactory<DebugMenuBaseGUIService>
	{
		#region IServiceFactory implementation
		public DebugMenuBaseGUIService Construct(IServiceLocator serviceLocator)
		{
			return new GameDebugMenuService(serviceLocator.Get<Sticky.Utils.UnityCallbackService>());
		}
		#endregion
	}
}
