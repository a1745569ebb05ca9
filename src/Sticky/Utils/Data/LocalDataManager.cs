using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.Data {
	/// <summary>
	/// Keeps DataPackets as JSON files named after them under Application.persistentDataPath.
	/// </summary>
	public class LocalDataManager : IService {
		private readonly Dictionary<string, DataPacket> packets = new Dictionary<string, DataPacket>();

		/// <summary>
		/// The packet as last saved, or null when there is none and create is false.
		/// </summary>
		public DataPacket GetDataPacket(string name, bool create) {
			DataPacket packet;
			if (packets.TryGetValue(name, out packet)) {
				return packet;
			}
			var path = PathOf(name);
			if (File.Exists(path)) {
				packet = new DataPacket(name, JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)));
			} else if (create) {
				packet = new DataPacket(name, new Dictionary<string, string>());
			} else {
				return null;
			}
			packets[name] = packet;
			return packet;
		}

		public void Save(DataPacket packet) {
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(PathOf(packet.Name), packet.ToJson());
		}

		/// <summary>
		/// Saves every packet handed out.
		/// </summary>
		public void Save() {
			foreach (var packet in packets.Values) {
				Save(packet);
			}
		}

		private static string PathOf(string name) {
			return Path.Combine(Application.persistentDataPath, name + ".json");
		}
	}
}
