// Stand-in for the Unity engine: AudioClip (a blank placeholder asset: no samples).
namespace UnityEngine {
	public class AudioClip : Object {
		public int samples => 0;
		public float length => 0f;
	}
}
