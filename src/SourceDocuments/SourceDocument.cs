namespace SourceDocuments
{
	/// <summary>
	/// The document a SourceLocation points into; the location reads none of its members.
	/// </summary>
	internal class SourceDocument
	{
	}
}
