namespace Layout
{
	/// <summary>
	/// Where a structure type's role-map chain leads: to a standard type, or (null) to none.
	/// </summary>
	internal enum PlacementMode
	{
		STANDARD
	}
}
