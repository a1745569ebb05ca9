namespace Sticky.Utils.Animations {
	[System.Serializable]
	public class AnimatorIntParameter {
	}
}
