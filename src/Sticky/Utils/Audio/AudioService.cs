using Sticky.Utils.Atlas;
using Sticky.Utils.Services;

namespace Sticky.Utils.Audio
{
	/// <summary>
	/// Keeps the running audio implementations, one per implementation name and key.
	/// </summary>
	public class AudioService : IService
	{
		public AudioImpl GetOrCreate(string implementationName)
		{
			throw new System.NotImplementedException();
		}

		public AudioImpl GetOrCreate(string implementationName, string key)
		{
			throw new System.NotImplementedException();
		}
	}
}
