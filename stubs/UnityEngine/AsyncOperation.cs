// Stand-in for the Unity engine: AsyncOperation (a scene load finished by a later Host.Frame).
using System;

namespace UnityEngine {
	public class AsyncOperation : YieldInstruction {
		internal Action run;

		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public event Action<AsyncOperation> completed;

		internal void Finish() {
			run?.Invoke();
			progress = 1f;
			isDone = true;
			completed?.Invoke(this);
		}
	}
}
