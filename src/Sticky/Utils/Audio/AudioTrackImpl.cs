using Sticky.Utils.Atlas;

namespace Sticky.Utils.Audio
{
    /// <summary>
    /// Plays one track at a time, fading between tracks.
    /// </summary>
    public class AudioTrackImpl : AudioImpl
    {
        private AudioPlayer current;

        /// <summary>
        /// Ready once no track plays; a track fading out goes on without it.
        /// </summary>
        public override bool ReadyForCleanup
        {
            get { return current == null; }
        }

        /// <summary>
        /// Fades the track in and the one before out; the track already playing goes on.
        /// </summary>
        public void Play(AudioAsset track, float fadeDuration)
        {
            if (current != null && track != null && current.source.clip == track.Clip)
            {
                return;
            }
            FadeOutAndStopCurrentTrack(fadeDuration);
            current = TryPlay(track, this);
            if (current != null)
            {
                current.SetVolume(0f);
                current.FadeVolume(1f, fadeDuration);
            }
        }

        public void FadeOutAndStopCurrentTrack(float fadeDuration)
        {
            if (current != null)
            {
                current.FadeOutAndStop(fadeDuration);
                current = null;
            }
        }
    }
}
