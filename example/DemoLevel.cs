using System.Reflection;
using Game;
using Sticky.Utils.Actors;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The demo mission's scene, built in code as Unity would load it: floor tiles, a one-step
	/// block to climb, a box, a hammer to collect, the exit and the player's start.
	/// </summary>
	public static class DemoLevel
	{
		public static void Build()
		{
			for (int x = 0; x < 4; x++) {
				for (int z = 0; z < 2; z++) {
					Element<Surface>("Floor " + x + "," + z, new Vector3(x, -1, z));
				}
			}
			Element<LevelExit>("Exit", new Vector3(4, -1, 0));
			Element<Surface>("Block", new Vector3(3, 0, 1));
			Animated<Box>("Box", new Vector3(1, 0, 1));
			var hammer = Element<Hammer>("Hammer", new Vector3(0, 0, 1));
			// Wired as the scene would be: the collect button stands at the hammer's gizmo.
			var gizmo = Child(hammer.gameObject, "Gizmo");
			typeof(Collectible).GetField("gizmoRoot", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hammer, gizmo.transform);

			var start = new GameObject("Player");
			start.transform.position = new Vector3(0, 0, 0);
			start.AddComponent<PlayerStartLocation>();
			var model = Child(start, "Model");
			model.AddComponent<Animator>();
			model.AddComponent<BiomechanicStateHandler>();
			model.AddComponent<TransformRootMotionApplier>();
		}

		private static T Element<T>(string name, Vector3 position) where T : PuzzleElement
		{
			var element = new GameObject(name);
			element.transform.position = position;
			return element.AddComponent<T>();
		}

		private static T Animated<T>(string name, Vector3 position) where T : PuzzleElement
		{
			var element = new GameObject(name);
			element.transform.position = position;
			var graphic = Child(element, "Graphic");
			graphic.AddComponent<Animator>();
			graphic.AddComponent<BiomechanicStateHandler>();
			return element.AddComponent<T>();
		}

		private static GameObject Child(GameObject parent, string name)
		{
			var child = new GameObject(name);
			child.transform.SetParent(parent.transform, false);
			return child;
		}
	}
}
