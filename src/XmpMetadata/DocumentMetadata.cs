using Chunking;
using PdfStreams;

namespace XmpMetadata
{
	/// <summary>
	/// The XMP metadata stream of the catalog.
	/// </summary>
	internal class DocumentMetadata
	{
		private readonly PdfStream stream;

		public DocumentMetadata(PdfStream stream)
		{
			this.stream = stream;
		}

		public PdfStream GetStream() => stream;

		/// <summary>
		/// The decoded XML packet; null when a filter fails on it.
		/// </summary>
		public ChunkedBuffer GetData() => stream.CreateStream();
	}
}
