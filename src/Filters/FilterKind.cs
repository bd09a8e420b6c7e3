namespace Filters
{
	/// <summary>
	/// The filters a new stream can be written with.
	/// </summary>
	internal enum FilterKind
	{
		FlateDecode
	}
}
