using UnityEngine;

namespace Sticky.Utils.Audio
{
    /// <summary>
    /// A sound as data: what an audio implementation asks a channel to play.
    /// </summary>
    public class AudioAsset : ScriptableObject
    {
        [SerializeField]
        private AudioClip clip;
        [SerializeField]
        private bool loop;

        public AudioClip Clip { get { return clip; } }
        public bool Loop { get { return loop; } }
    }
}
