using UnityEngine;

namespace Sticky.Utils.Audio
{
	/// <summary>
	/// The audio channel an implementation plays through; a play that the channel refuses gives
	/// null.
	/// </summary>
	public class ChanneledAudio
	{
		public AudioPlayer TryPlay(AudioAsset audioAsset)
		{
			throw new System.NotImplementedException();
		}

		public AudioPlayer TryPlay(AudioAsset audioAsset, Vector3 position)
		{
			throw new System.NotImplementedException();
		}
	}
}
