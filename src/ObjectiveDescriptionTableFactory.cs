/*
 * Builds the ObjectiveDescriptionTable service by loading the asset at
 * Objectives/ObjectiveDescriptionTable from Resources. It throws if the asset is absent instead of
 * returning null.
 */
using System;
using Sticky.Utils.Services;
using Sticky.Utils.Services.Internal;
using UnityEngine;
namespace Game
{
	public class ObjectiveDescriptionTableFactory : IServiceFactory<ObjectiveDescriptionTable>
	{
		public ObjectiveDescriptionTable Construct(IServiceLocator serviceLocator)
		{
			var table = Resources.Load<ObjectiveDescriptionTable>("Objectives/ObjectiveDescriptionTable");
			if (table == null)
			{
				throw new Exception("Cant find 'ObjectiveDescriptionTable' in a resources folder");
			}
			return table;
		}
	}
}
