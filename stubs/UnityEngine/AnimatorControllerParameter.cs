// Stand-in for the Unity engine: AnimatorControllerParameter (a parameter an animator controller declares).
using System;

namespace UnityEngine {
	[Serializable]
	public class AnimatorControllerParameter {
		[SerializeField] string m_Name = "";

		public int nameHash => Animator.StringToHash(m_Name);
	}
}
