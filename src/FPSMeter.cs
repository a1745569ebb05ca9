using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Keeps the last sampleFrames OnGUI timestamps and draws their average rate while
	/// GameDebugMenuService.ShowFPS is set.
	/// </summary>
	public class FPSMeter : MonoBehaviour
	{
		private List<float> frameTimes = new List<float>();
		[SerializeField] int sampleFrames = 10;

		protected void Awake()
		{
			DontDestroyOnLoad(this.gameObject);
		}

		protected void OnGUI()
		{
			if (GameDebugMenuService.ShowFPS)
			{
				//FPS
				frameTimes.Add(Time.realtimeSinceStartup);
				// trim the buffer if it's gotten too large
				if (frameTimes.Count > sampleFrames) frameTimes.RemoveAt(0);

				float oldest = frameTimes[0];
				float latest = frameTimes[frameTimes.Count - 1];

				float timeSpan = latest - oldest;
				int frameSpan = frameTimes.Count - 1;
				// A rate needs two stamps; with one, both spans are zero.
				if (frameSpan == 0) return;

				// Counts the intervals between the stamps, so 10 stamps spanning 0.3s read as 30 fps.
				float averageFPS = 1f / (timeSpan / frameSpan);

				int measurement = Mathf.RoundToInt(averageFPS);
				GUI.Label(new Rect(new Vector2(10, Screen.height - 75), new Vector2(200, 20)), measurement.ToString() + " fps");
			}
		}
	}
}
