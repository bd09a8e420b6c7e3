namespace ContentWriting
{
	/// <summary>
	/// Output of the objects' Write: raw bytes, and the number under which a referenced object is
	/// written.
	/// </summary>
	internal interface IContentWriter
	{
		void WriteByte(byte value);

		void Write(byte[] buffer, int offset, int count);

		void Write(Chunking.ChunkedBuffer buffer, long offset, long count);

		int GetObjectNumber(PdfReferences.PdfReference reference);
	}
}
