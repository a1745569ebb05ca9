using System;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// Describes one objective that a scheduler creates.
	/// </summary>
	[Serializable]
	public class ObjectiveSpecification
	{
	}
}
