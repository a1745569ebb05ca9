/*
 * Declares an electrical switch subtype with no members of its own.
 */
using UnityEngine;

namespace Game {
	public class ActivatorSwitch : ElectricalSwitch {
	}
}
