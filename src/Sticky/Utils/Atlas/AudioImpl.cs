using Sticky.Utils.Audio;
using UnityEngine;

namespace Sticky.Utils.Atlas
{
    /// <summary>
    /// An audio implementation: an asset that, once created by the audio service, plays through the
    /// channel it is given.
    /// </summary>
    public abstract class AudioImpl : ScriptableObject
    {
        protected ChanneledAudio channeledAudio;

        public abstract bool ReadyForCleanup { get; }

        public virtual void Init(ChanneledAudio channeledAudio, object context)
        {
            this.channeledAudio = channeledAudio;
        }

        public virtual void OnCleanup()
        {
        }

        /// <summary>
        /// Plays flat through the channel, for the given context.
        /// </summary>
        protected AudioPlayer TryPlay(AudioAsset audioAsset, object context)
        {
            return channeledAudio.TryPlay(audioAsset);
        }
    }
}
