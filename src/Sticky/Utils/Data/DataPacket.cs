using System.Collections.Generic;
using System.Text.Json;

namespace Sticky.Utils.Data {
	/// <summary>
	/// A named DataContainer that LocalDataManager keeps as one JSON file.
	/// </summary>
	public class DataPacket : DataContainer {
		public string Name { get; private set; }

		public DataPacket(string name, Dictionary<string, string> values) : base(values) {
			Name = name;
		}

		public string ToJson() {
			return JsonSerializer.Serialize(values);
		}
	}
}
