using System.Collections.Generic;
using System.Globalization;

namespace Sticky.Utils.Data {
	/// <summary>
	/// Saved values by key, kept as invariant strings.
	/// </summary>
	public class DataContainer {
		protected readonly Dictionary<string, string> values;

		public DataContainer(Dictionary<string, string> values) {
			this.values = values;
		}

		public int GetInt(string key, int defaultValue) {
			string value;
			return values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public void Set(string key, int value) {
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
