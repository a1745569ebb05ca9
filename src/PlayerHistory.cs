/*
 * Declares a MonoBehaviour component with no members of its own.
 */
using UnityEngine;

namespace Game {
	public class PlayerHistory : MonoBehaviour {
	}
}
