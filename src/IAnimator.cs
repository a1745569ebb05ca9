namespace Game {
	public interface IAnimator {
		void Animate(System.Action finishedCallback);
	}
}
