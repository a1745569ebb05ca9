// Stand-in for the Unity engine: AnimatorStateInfo (the current state of an Animator layer).
namespace UnityEngine {
	public struct AnimatorStateInfo {
		readonly int m_Name, m_Path;
		readonly float m_NormalizedTime, m_Length;

		internal AnimatorStateInfo(int shortNameHash, int fullPathHash, float normalizedTime, float length) {
			m_Name = shortNameHash;
			m_Path = fullPathHash;
			m_NormalizedTime = normalizedTime;
			m_Length = length;
		}

		public int shortNameHash => m_Name;
		public int fullPathHash => m_Path;
		public float normalizedTime => m_NormalizedTime;
		public float length => m_Length;
		public bool IsName(string name) {
			int h = Animator.StringToHash(name);
			return h == m_Name || h == m_Path;
		}
	}
}
