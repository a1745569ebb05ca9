using System;
using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Tells how many seconds remain of the wait between free levels, from the wait's end (Unix
	/// seconds) kept in a data packet; none left if no end is stored or it has passed.
	/// </summary>
	public class AdTimerService : IService
	{
		private const string WAIT_END = "waitEnd";

		public event Action<int> AdTimerStartedEvent;

		private CurrentTimeService currentTimeService;
		private DataPacket adData;

		public AdTimerService(CurrentTimeService currentTimeService, LocalDataManager localDataManager, DataPacket adData)
		{
			this.currentTimeService = currentTimeService;
			this.adData = adData;
		}

		public int RemainingSecondsToWait
		{
			get { return Math.Max(0, adData.GetInt(WAIT_END, 0) - Now); }
		}

		/// <summary>
		/// Unix time in seconds.
		/// </summary>
		private int Now
		{
			get { return (int)new DateTimeOffset(currentTimeService.Now).ToUnixTimeSeconds(); }
		}
	}
}
