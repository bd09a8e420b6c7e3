using Encodings;
using ObjectTypes;

namespace BuiltInEncodings
{
	/// <summary>
	/// A composite font's encoding given as an embedded CMap stream.
	/// </summary>
	internal class BuiltInEncoding : EncodingBase
	{
		public BuiltInEncoding(PdfObject value) : base(value)
		{
		}
	}
}
