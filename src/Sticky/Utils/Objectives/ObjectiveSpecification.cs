using System;
using UnityEngine;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// Describes one objective that a scheduler creates.
	/// </summary>
	[Serializable]
	public class ObjectiveSpecification
	{
		[TypeDropdown(typeof(Objective), null)]
		[SerializeField]
		private string typeName;
		[SerializeField]
		private float targetValue = 1f;

		public string TypeName { get { return typeName; } }
		public float TargetValue { get { return targetValue; } }
	}
}
