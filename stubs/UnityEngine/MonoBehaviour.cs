// Stand-in for the Unity engine: MonoBehaviour (script component with magic methods and coroutines).
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started, enableCalled;

		public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine);
		public void StopCoroutine(Coroutine routine) => routine?.Stop();
	}
}
