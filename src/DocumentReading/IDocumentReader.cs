using System.IO;

namespace DocumentReading
{
	/// <summary>
	/// Reads a document for the checks that need its rendered pages.
	/// </summary>
	internal interface IDocumentReader
	{
		Rendering.IPageRenderer ReadDocument(Stream stream);
	}
}
