// Stand-in for the Unity engine: AudioSource (plays nothing; keeps its settings).
namespace UnityEngine {
	public class AudioSource : Behaviour {
		[SerializeField] AudioClip m_Clip;
		[SerializeField] float m_SpatialBlend;

		public AudioClip clip { get => m_Clip; set => m_Clip = value; }
		public float spatialBlend { get => m_SpatialBlend; set => m_SpatialBlend = value; }
		public int timeSamples { get; set; }
	}
}
