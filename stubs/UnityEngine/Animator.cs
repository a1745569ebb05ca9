// Stand-in for the Unity engine: Animator (parameters and layers kept; a started state lasts StateDuration of game time, then ends).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine {
	public class Animator : Behaviour {
		// How long every state lasts, in game time.
		public const float StateDuration = 0.5f;

		static readonly List<Animator> all = new List<Animator>();

		// Stand-in: the controller's layer names (a host or test may set them); default one "Base Layer".
		[SerializeField] string[] m_LayerNames = { "Base Layer" };
		// Stand-in: the controller's declared parameters (a host or test may set them); default none.
		[SerializeField] AnimatorControllerParameter[] m_Parameters = new AnimatorControllerParameter[0];
		// Stand-in: the controller's default state, entered at the first update; default none.
		[SerializeField] string m_DefaultState;

		readonly Dictionary<int, float> floats = new Dictionary<int, float>();
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		readonly Dictionary<int, State> current = new Dictionary<int, State>();
		readonly Dictionary<int, State> pending = new Dictionary<int, State>();

		class State {
			public int hash;
			public float elapsed;
			public int trigger;
		}

		// Raised with (layer, state hash) when a state starts and when it ends.
		public event Action<int, int> StateEntered;
		public event Action<int, int> StateExited;

		public Animator() { all.Add(this); }

		public string[] layerNames { set => m_LayerNames = value; }
		public AnimatorControllerParameter[] parameters => m_Parameters;
		public int GetLayerIndex(string layerName) => Array.IndexOf(m_LayerNames, layerName);
		public void SetLayerWeight(int layerIndex, float weight) => weights[layerIndex] = weight;
		public float GetLayerWeight(int layerIndex) => weights.TryGetValue(layerIndex, out float w) ? w : layerIndex == 0 ? 1f : 0f;

		// Unity hashes with CRC32.
		public static int StringToHash(string name) {
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(name)) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}

		public void SetFloat(int id, float value) => floats[id] = value;
		public void SetBool(int id, bool value) => bools[id] = value;
		public bool GetBool(int id) => bools.TryGetValue(id, out bool b) && b;

		// A trigger starts the state of the same hash on layer 0 at the next animator update, and is used up then.
		public void SetTrigger(string name) => SetTrigger(StringToHash(name));
		public void SetTrigger(int id) {
			bools[id] = true;
			pending[0] = new State { hash = id, trigger = id };
		}
		public void ResetTrigger(int id) {
			bools[id] = false;
			if (pending.TryGetValue(0, out State p) && p.trigger == id) pending.Remove(0);
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(StringToHash(stateName), layer, normalizedTime);
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) {
			float start = float.IsInfinity(normalizedTime) ? 0f : normalizedTime * StateDuration;
			pending[layer < 0 ? 0 : layer] = new State { hash = stateNameHash, elapsed = start };
		}

		// Per frame (from Host.Frame): pending states enter, running ones advance by deltaTime and end when done;
		// an exception in a listener is logged, as Unity does.
		internal static void Tick() {
			all.RemoveAll(a => a.destroyed);
			foreach (Animator a in all.ToArray()) {
				if (a.gameObject.isAsset || !a.isActiveAndEnabled) continue;
				try {
					a.Step();
				} catch (Exception e) {
					Debug.LogException(e);
				}
			}
		}

		void Step() {
			if (!string.IsNullOrEmpty(m_DefaultState)) Play(m_DefaultState);
			m_DefaultState = null;
			for (int layer = 0; layer < Math.Max(m_LayerNames.Length, 1); layer++) {
				if (pending.TryGetValue(layer, out State next)) {
					pending.Remove(layer);
					if (next.trigger != 0) bools[next.trigger] = false;
					if (current.TryGetValue(layer, out State old)) {
						current.Remove(layer);
						StateExited?.Invoke(layer, old.hash);
					}
					current[layer] = next;
					StateEntered?.Invoke(layer, next.hash);
				} else if (current.TryGetValue(layer, out State s)) {
					s.elapsed += Time.deltaTime;
					if (s.elapsed >= StateDuration - 1e-5f) {
						current.Remove(layer);
						StateExited?.Invoke(layer, s.hash);
					}
				}
			}
		}

		internal static void ResetAll() => all.Clear();
	}
}
