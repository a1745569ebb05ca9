// Stand-in for the Unity engine: AnimatorControllerParameter (a parameter an animator controller declares).
using System;

namespace UnityEngine {
	[Serializable]
	public class AnimatorControllerParameter {
		[SerializeField] string m_Name = "";
		[SerializeField] AnimatorControllerParameterType m_Type;

		public string name { get => m_Name; set => m_Name = value; }
		public int nameHash => Animator.StringToHash(m_Name);
		public AnimatorControllerParameterType type { get => m_Type; set => m_Type = value; }
	}
}
