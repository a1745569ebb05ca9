using Sticky.Utils.Atlas;

namespace Sticky.Utils.Audio
{
	/// <summary>
	/// Plays one track at a time, fading between tracks.
	/// </summary>
	public class AudioTrackImpl : AudioImpl
	{
		public override bool ReadyForCleanup
		{
			get { throw new System.NotImplementedException(); }
		}

		public void Play(AudioAsset track, float fadeDuration)
		{
			throw new System.NotImplementedException();
		}

		public void FadeOutAndStopCurrentTrack(float fadeDuration)
		{
			throw new System.NotImplementedException();
		}
	}
}
