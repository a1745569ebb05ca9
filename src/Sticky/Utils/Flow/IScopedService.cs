namespace Sticky.Utils.Flow {
	/// <summary>
	/// A service that lives for a scope, such as a mission: Start when the scope begins, Stop when
	/// it ends.
	/// </summary>
	public interface IScopedService {
		void Start();
		void Stop();
	}
}
