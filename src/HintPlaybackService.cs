using System;
using System.Collections.Generic;
using Sticky.Utils.Flow;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Plays a stored solution back as hints during a mission.
	/// </summary>
	public class HintPlaybackService : IService, IScopedService
	{
		private const float TARGET_RADIUS = 0.5f;

		public event Action<bool> OnHintPlaybackChanged = delegate { };

		public bool PlaybackRunning { get; private set; }

		private readonly World world;
		private List<HintEntry> scheduled;
		private List<HintEntry> solution;
		private int next;

		public HintPlaybackService(World world)
		{
			this.world = world;
		}

		/// <summary>
		/// The solution plays from the start of the next mission scope, as a replay begins one.
		/// </summary>
		public void SchedulePlayback(string solutionName, List<HintEntry> solution)
		{
			scheduled = solution;
		}

		public void Start()
		{
			if (scheduled == null)
			{
				return;
			}
			solution = scheduled;
			scheduled = null;
			next = 0;
			PlaybackRunning = true;
			OnHintPlaybackChanged(true);
		}

		/// <summary>
		/// Highlights the element at the target of the next move of the solution.
		/// </summary>
		public void ShowNextHintIfAvailable()
		{
			if (!PlaybackRunning || next >= solution.Count)
			{
				return;
			}
			var entry = solution[next++];
			foreach (var node in world.Graph.GetNodesAtPosition<IHighlighted>(entry.TargetPosition, TARGET_RADIUS))
			{
				((IHighlighted)node.SourceElement).SetHighlightActive();
			}
		}

		/// <summary>
		/// Ends the running playback; one scheduled for the next scope is kept. Also ends it when
		/// the mission's scope stops.
		/// </summary>
		public void Stop()
		{
			solution = null;
			if (PlaybackRunning)
			{
				PlaybackRunning = false;
				OnHintPlaybackChanged(false);
			}
		}
	}
}
