using UnityEngine;

namespace Sticky.Utils.Audio
{
	/// <summary>
	/// One playing sound and its audio source.
	/// </summary>
	public class AudioPlayer
	{
		public AudioSource source;

		public void SetVolume(float volume)
		{
			throw new System.NotImplementedException();
		}

		public void FadeVolume(float volume, float duration)
		{
			throw new System.NotImplementedException();
		}

		public void FadeOutAndStop(float duration)
		{
			throw new System.NotImplementedException();
		}
	}
}
