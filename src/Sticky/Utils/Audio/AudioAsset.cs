using UnityEngine;

namespace Sticky.Utils.Audio
{
	/// <summary>
	/// A sound as data: what an audio implementation asks a channel to play.
	/// </summary>
	public class AudioAsset : ScriptableObject
	{
	}
}
