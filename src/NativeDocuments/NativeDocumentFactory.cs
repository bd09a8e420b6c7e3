using System.IO;

namespace NativeDocuments
{
	/// <summary>
	/// Opens a native document from a file or a stream, or makes a new one.
	/// </summary>
	internal class NativeDocumentFactory : Documents.DocumentModel
	{
		private NativeDocumentFactory(Stream stream, bool ownsStream)
			: base(stream, ownsStream)
		{
		}

		private NativeDocumentFactory()
		{
		}

		/// <summary>
		/// The file stays open, for reading objects, until the document is disposed.
		/// </summary>
		public static PageDocument.IDocument Load(string path)
		{
			return new NativeDocumentFactory(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read), true);
		}

		/// <summary>
		/// The stream stays the caller's and must stay open while the document is used.
		/// </summary>
		public static PageDocument.IDocument Load(Stream stream)
		{
			return new NativeDocumentFactory(stream, false);
		}

		public static PageDocument.IDocument CreateNew()
		{
			return new NativeDocumentFactory();
		}
	}
}
