namespace Sticky.Utils.Animations {
	[System.Serializable]
	public class AnimatorBoolParameter {
	}
}
