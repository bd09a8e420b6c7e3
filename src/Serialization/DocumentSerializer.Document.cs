using System.IO;

namespace Serialization
{
	internal partial class DocumentSerializer
	{
		/// <summary>
		/// Writes the native document: what its trailer's Root and Info lead to.
		/// </summary>
		public void Write(PageDocument.IDocument document, Stream stream)
		{
			Write(document.GetTrailer(), stream);
		}
	}
}
