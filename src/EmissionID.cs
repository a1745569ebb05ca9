namespace Game
{
	/// <summary>
	/// Identifies an emission prefab in the EmissionPrefabLibrary.
	/// </summary>
	public enum EmissionID
	{
	}
}
