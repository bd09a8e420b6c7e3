namespace PdfStreams
{
	internal partial class PdfStream
	{
		/// <summary>
		/// The stream as a content stream, for the content it holds.
		/// </summary>
		public ContentStreams.ContentStream2 GetValue() => new ContentStreams.ContentStream2(this);
	}
}
