using System.Collections;

namespace Sticky.Utils {
	/// <summary>
	/// Runs coroutines on behalf of a context object, which can stop all of its own at once.
	/// </summary>
	public interface ICoroutineService {
		void StartCoroutine(IEnumerator routine, object context, string name = "");
		void StopContext(object context);
	}
}
