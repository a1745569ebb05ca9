using System;
using Sticky.Utils.Services;

namespace Sticky.Utils
{
	/// <summary>
	/// The current local time, read through a service so that it has one source.
	/// </summary>
	public class CurrentTimeService : IService
	{
		public DateTime Now { get { return DateTime.Now; } }
	}
}
