// Stand-in for the Unity engine: AudioSource (plays nothing; keeps its settings). A looping source
// plays from Play to Stop, any other until its clip's length has passed (a blank clip: the frame it started in).
namespace UnityEngine {
	public class AudioSource : Behaviour {
		[SerializeField] AudioClip m_Clip;
		[SerializeField] float m_Volume = 1f;
		[SerializeField] bool m_Loop;
		bool playing;
		float playedAt;

		public AudioClip clip { get => m_Clip; set => m_Clip = value; }
		public float spatialBlend { get; set; }
		public int timeSamples { get; set; }
		public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
		public bool loop { get => m_Loop; set => m_Loop = value; }
		public bool isPlaying => playing && (m_Loop || Time.realtimeSinceStartup <= playedAt + (m_Clip ? m_Clip.length : 0f));

		public void Play() {
			playing = true;
			playedAt = Time.realtimeSinceStartup;
		}

		public void Stop() => playing = false;
	}
}
