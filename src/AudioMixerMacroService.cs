using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Sets the weights of the audio mixer's macros, by macro id, between 0 and 1.
	/// </summary>
	public class AudioMixerMacroService : IService
	{
		public void SetMacroWeight(string macroID, float weight)
		{
			throw new System.NotImplementedException();
		}
	}
}
