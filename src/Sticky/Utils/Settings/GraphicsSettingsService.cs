using Sticky.Utils.Services;

namespace Sticky.Utils.Settings
{
	/// <summary>
	/// The graphics quality in use; setting it applies it.
	/// </summary>
	public class GraphicsSettingsService : IService
	{
		public GraphicsMode CurrentSetting
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}
	}
}
