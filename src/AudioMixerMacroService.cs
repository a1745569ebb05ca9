using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.Audio;

namespace Game
{
	/// <summary>
	/// Sets the weights of the audio mixer's macros, by macro id, between 0 and 1. A macro is the
	/// mixer's exposed parameter of that name.
	/// </summary>
	public class AudioMixerMacroService : IService
	{
		private readonly AudioMixer mixer;

		public AudioMixerMacroService(AudioMixer mixer)
		{
			this.mixer = mixer;
		}

		public void SetMacroWeight(string macroID, float weight)
		{
			mixer.SetFloat(macroID, Mathf.Clamp01(weight));
		}
	}
}
