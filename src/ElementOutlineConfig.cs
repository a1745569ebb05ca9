/*
 * Service asset holding three read-only materials and a table that maps original meshes to
 * replacement meshes.
 */
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
	public class ElementOutlineConfig : ScriptableObject, IService
	{
		[SerializeField]
		private Material inactive;
		[SerializeField]
		private Material active1;
		[SerializeField]
		private Material active2;

		[SerializeField]
		private List<MeshReplacementEntry> lookup;

		public Material Inactive { get { return inactive; } }
		public Material Active1 { get { return active1; } }
		public Material Active2 { get { return active2; } }

		public Mesh GetReplacementMesh(Mesh original)
		{
			// A linear scan in list order, so the first entry whose Original matches wins.
			for (int i = 0; i < lookup.Count; i++)
			{
				if (lookup[i].Original == original)
				{
					return Object.Instantiate(lookup[i].Replacement);
				}
			}

			// Both branches return a new instance from Object.Instantiate, so the caller always
			// gets its own mesh copy and never the stored asset.
			return Object.Instantiate(original);
		}

		[System.Serializable]
		public struct MeshReplacementEntry
		{
			[SerializeField]
			private Mesh original;
			[SerializeField]
			private Mesh replacement;

			public MeshReplacementEntry(Mesh original, Mesh replacement)
			{
				this.original = original;
				this.replacement = replacement;
			}
			public Mesh Original { get { return original; } }
			public Mesh Replacement { get { return replacement; } }
		}
	}
}
