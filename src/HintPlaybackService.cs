using System;
using System.Collections.Generic;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Plays a stored solution back as hints during a mission.
	/// </summary>
	public class HintPlaybackService : IService
	{
		public event Action<bool> OnHintPlaybackChanged = delegate { };

		public bool PlaybackRunning { get; private set; }

		public void SchedulePlayback(string solutionName, List<HintEntry> solution)
		{
			throw new System.NotImplementedException();
		}

		public void ShowNextHintIfAvailable()
		{
			throw new System.NotImplementedException();
		}

		public void Stop()
		{
			throw new System.NotImplementedException();
		}
	}
}
