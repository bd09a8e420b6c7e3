using ObjectTypes;

namespace Encodings
{
	/// <summary>
	/// A font's Encoding entry as stored: a name, a dictionary or a stream.
	/// </summary>
	internal abstract class EncodingBase
	{
		private readonly PdfObject value;

		protected EncodingBase(PdfObject value)
		{
			this.value = value;
		}

		public PdfObject GetValue() => value;
	}
}
