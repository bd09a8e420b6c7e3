namespace Reporting
{
	/// <summary>
	/// The check set a root of the results tree comes from.
	/// </summary>
	internal enum ToolCategory
	{
		PdfUa,
		Wcag,
		Quality
	}
}
