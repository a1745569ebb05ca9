using UnityEngine;

namespace Sticky.Utils.Audio
{
    /// <summary>
    /// One playing sound and its audio source.
    /// </summary>
    public class AudioPlayer
    {
        public AudioSource source;

        private float fromVolume;
        private float toVolume;
        private float fadeStart;
        private float fadeDuration;
        private bool fading;
        private bool stopAfterFade;

        public AudioPlayer(AudioSource source)
        {
            this.source = source;
        }

        /// <summary>
        /// Free for another sound once its source has stopped.
        /// </summary>
        public bool Free
        {
            get { return !source.isPlaying; }
        }

        /// <summary>
        /// Sets the volume at once and ends any fade.
        /// </summary>
        public void SetVolume(float volume)
        {
            fading = false;
            stopAfterFade = false;
            source.volume = volume;
        }

        public void FadeVolume(float volume, float duration)
        {
            Fade(volume, duration, false);
        }

        public void FadeOutAndStop(float duration)
        {
            Fade(0f, duration, true);
        }

        /// <summary>
        /// Moves a running fade on to the current time; a fade of zero duration ends at once.
        /// </summary>
        public void Update()
        {
            if (!fading)
            {
                return;
            }
            float t = fadeDuration > 0f ? (Time.realtimeSinceStartup - fadeStart) / fadeDuration : 1f;
            source.volume = Mathf.Lerp(fromVolume, toVolume, t);
            if (t >= 1f)
            {
                fading = false;
                if (stopAfterFade)
                {
                    source.Stop();
                }
            }
        }

        private void Fade(float volume, float duration, bool stop)
        {
            fromVolume = source.volume;
            toVolume = volume;
            fadeStart = Time.realtimeSinceStartup;
            fadeDuration = duration;
            fading = true;
            stopAfterFade = stop;
            Update();
        }
    }
}
