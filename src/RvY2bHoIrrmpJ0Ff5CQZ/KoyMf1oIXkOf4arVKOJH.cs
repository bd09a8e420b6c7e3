namespace RvY2bHoIrrmpJ0Ff5CQZ
{
	/// <summary>
	/// The document a SourceLocation points into; the location reads none of its members.
	/// </summary>
	internal class KoyMf1oIXkOf4arVKOJH
	{
	}
}
