using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.Settings
{
	/// <summary>
	/// The graphics quality in use, kept in PlayerPrefs (High until set); setting it applies it to
	/// QualitySettings.
	/// </summary>
	public class GraphicsSettingsService : IService
	{
		private const string PREFS_KEY = "GraphicsMode";

		public GraphicsSettingsService()
		{
			Apply(CurrentSetting);
		}

		public GraphicsMode CurrentSetting
		{
			get { return (GraphicsMode)PlayerPrefs.GetInt(PREFS_KEY, (int)GraphicsMode.High); }
			set
			{
				PlayerPrefs.SetInt(PREFS_KEY, (int)value);
				Apply(value);
			}
		}

		private static void Apply(GraphicsMode mode)
		{
			QualitySettings.masterTextureLimit = mode <= GraphicsMode.Low ? 1 : 0;
			QualitySettings.antiAliasing = mode == GraphicsMode.VeryHigh ? 4 : mode == GraphicsMode.High ? 2 : 0;
			QualitySettings.shadows = mode == GraphicsMode.VeryLow ? ShadowQuality.Disable : mode == GraphicsMode.Low ? ShadowQuality.HardOnly : ShadowQuality.All;
			QualitySettings.softParticles = mode >= GraphicsMode.High;
			QualitySettings.realtimeReflectionProbes = mode == GraphicsMode.VeryHigh;
		}
	}
}
