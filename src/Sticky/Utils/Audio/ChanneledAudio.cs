using System.Collections.Generic;
using UnityEngine;

namespace Sticky.Utils.Audio
{
    /// <summary>
    /// The audio channel an implementation plays through; a play that the channel refuses gives
    /// null. A sound takes a player that is free again or a new one.
    /// </summary>
    public class ChanneledAudio
    {
        private readonly List<AudioPlayer> players;
        private readonly Transform root;

        public ChanneledAudio(List<AudioPlayer> players, Transform root)
        {
            this.players = players;
            this.root = root;
        }

        public AudioPlayer TryPlay(AudioAsset audioAsset)
        {
            return TryPlay(audioAsset, root.position);
        }

        /// <summary>
        /// Refuses an asset without a clip.
        /// </summary>
        public AudioPlayer TryPlay(AudioAsset audioAsset, Vector3 position)
        {
            if (audioAsset == null || audioAsset.Clip == null)
            {
                return null;
            }
            AudioPlayer player = players.Find(p => p.Free);
            if (player == null)
            {
                var go = new GameObject("AudioPlayer");
                go.transform.SetParent(root);
                player = new AudioPlayer(go.AddComponent<AudioSource>());
                players.Add(player);
            }
            player.source.transform.position = position;
            player.source.clip = audioAsset.Clip;
            player.source.loop = audioAsset.Loop;
            // A reused player may have last played in 3D; each play starts in 2D as a new one does.
            player.source.spatialBlend = 0f;
            player.SetVolume(1f);
            player.source.Play();
            return player;
        }
    }
}
