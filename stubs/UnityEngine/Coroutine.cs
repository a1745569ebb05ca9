// Stand-in for the Unity engine: Coroutine (an IEnumerator run a step per frame by its MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Coroutine : YieldInstruction {
		internal static readonly List<Coroutine> running = new List<Coroutine>();

		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitFor;
		float resumeTime;
		int yieldFrame;
		internal bool finished;

		Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			stack.Push(routine);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine) {
			if (routine == null) throw new NullReferenceException("routine is null");
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(owner, routine);
			running.Add(c);
			c.Advance();
			return c;
		}

		internal void Stop() {
			finished = true;
			running.Remove(this);
		}

		internal static void StopAll(MonoBehaviour owner) {
			foreach (Coroutine c in running.ToArray()) if (c.owner == (object)owner) c.Stop();
		}

		// Resumes every coroutine whose wait is over; coroutines stop when their owner is destroyed or inactive.
		internal static void Tick() {
			foreach (Coroutine c in running.ToArray()) {
				if (c.finished) continue;
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.Stop(); continue; }
				if (c.Ready()) c.Advance();
			}
		}

		bool Ready() {
			if (Time.frameCount <= yieldFrame) return false;
			switch (waitFor) {
				case WaitForSeconds _: return Time.time >= resumeTime - 1e-5f;
				case Coroutine co: return co.finished;
				case AsyncOperation op: return op.isDone;
				default: return true;
			}
		}

		void Advance() {
			while (!finished) {
				IEnumerator top = stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					Stop();
					return;
				}
				if (!moved) {
					stack.Pop();
					if (stack.Count == 0) { Stop(); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				waitFor = y;
				yieldFrame = Time.frameCount;
				if (y is WaitForSeconds w) resumeTime = Time.time + w.seconds;
				return;
			}
		}
	}
}
