using System;
using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// The wait between free levels: AdTimerStartedEvent gives the seconds to wait when a wait
	/// starts. Its state is kept in a data packet.
	/// </summary>
	public class AdTimerService : IService
	{
		public event Action<int> AdTimerStartedEvent;

		private CurrentTimeService currentTimeService;
		private LocalDataManager localDataManager;
		private DataPacket adData;

		public AdTimerService(CurrentTimeService currentTimeService, LocalDataManager localDataManager, DataPacket adData)
		{
			this.currentTimeService = currentTimeService;
			this.localDataManager = localDataManager;
			this.adData = adData;
		}

		public int RemainingSecondsToWait
		{
			get { throw new System.NotImplementedException(); }
		}
	}
}
