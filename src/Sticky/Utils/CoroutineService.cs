using System.Collections;
using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils {
	/// <summary>
	/// Runs coroutines on a component of the engine (null waits a frame, WaitForSeconds waits game
	/// time) and keeps them by context until they end.
	/// </summary>
	public class CoroutineService : ICoroutineService, IService {
		private class Entry {
			public Coroutine Coroutine;
		}

		private readonly MonoBehaviour runner;
		private readonly Dictionary<object, List<Entry>> contexts = new Dictionary<object, List<Entry>>();

		public CoroutineService(MonoBehaviour runner) {
			this.runner = runner;
		}

		/// <summary>
		/// The name is a label for the caller; the service does not read it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine, object context, string name = "") {
			List<Entry> entries;
			if (!contexts.TryGetValue(context, out entries)) {
				entries = new List<Entry>();
				contexts[context] = entries;
			}
			var entry = new Entry();
			entries.Add(entry);
			entry.Coroutine = runner.StartCoroutine(Run(routine, context, entry));
		}

		public void StopContext(object context) {
			List<Entry> entries;
			if (contexts.TryGetValue(context, out entries)) {
				contexts.Remove(context);
				foreach (var entry in entries) {
					if (entry.Coroutine != null) {
						runner.StopCoroutine(entry.Coroutine);
					}
				}
			}
		}

		private IEnumerator Run(IEnumerator routine, object context, Entry entry) {
			yield return routine;
			List<Entry> entries;
			if (contexts.TryGetValue(context, out entries)) {
				entries.Remove(entry);
				if (entries.Count == 0) {
					contexts.Remove(context);
				}
			}
		}
	}
}
