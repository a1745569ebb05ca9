/*
 * Node action that, on activation, sets the audio mixer macro named by macroID to a weight chosen
 * in the inspector between 0 and 1. InjectDependencies must supply the service before OnActivate
 * runs.
 */
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    public class SetAudioMixerMacroWeight : Action
    {
        [SerializeField] private string macroID;
        [Range(0f, 1f)]
        [SerializeField] private float weight;

        private AudioMixerMacroService audioMixerMacroService;

        public void InjectDependencies(AudioMixerMacroService audioMixerMacroService)
        {
            this.audioMixerMacroService = audioMixerMacroService;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // base.OnActivate runs first, then the weight is applied again on each activation.
            audioMixerMacroService.SetMacroWeight(macroID, weight);
        }
    }
}
