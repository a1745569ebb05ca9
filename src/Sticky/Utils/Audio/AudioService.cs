using System.Collections.Generic;
using Sticky.Utils.Atlas;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.Audio
{
    /// <summary>
    /// Keeps the running audio implementations, one per implementation name and key. An
    /// implementation is made from the asset of its name under Resources/Audio, and is cleaned up
    /// once it reports ready for it.
    /// </summary>
    public class AudioService : IService
    {
        private const string FOLDER = "Audio/";

        private readonly Dictionary<string, AudioImpl> implementations = new Dictionary<string, AudioImpl>();
        private readonly List<string> cleanup = new List<string>();
        private readonly List<AudioPlayer> players = new List<AudioPlayer>();
        private readonly Transform root;

        public AudioService(ICallbackService callbackService)
        {
            root = new GameObject("Audio").transform;
            Object.DontDestroyOnLoad(root.gameObject);
            callbackService.UpdateEvent += Update;
        }

        public AudioImpl GetOrCreate(string implementationName)
        {
            return GetOrCreate(implementationName, string.Empty);
        }

        public AudioImpl GetOrCreate(string implementationName, string key)
        {
            string id = implementationName + "/" + key;
            AudioImpl implementation;
            if (!implementations.TryGetValue(id, out implementation))
            {
                implementation = Object.Instantiate(Resources.Load<AudioImpl>(FOLDER + implementationName));
                implementation.name = implementationName;
                implementations.Add(id, implementation);
                implementation.Init(new ChanneledAudio(players, root), key);
            }
            return implementation;
        }

        private void Update()
        {
            for (int i = 0; i < players.Count; i++)
            {
                players[i].Update();
            }
            foreach (var pair in implementations)
            {
                if (pair.Value.ReadyForCleanup)
                {
                    cleanup.Add(pair.Key);
                }
            }
            foreach (string id in cleanup)
            {
                implementations[id].OnCleanup();
                implementations.Remove(id);
            }
            cleanup.Clear();
        }
    }
}
