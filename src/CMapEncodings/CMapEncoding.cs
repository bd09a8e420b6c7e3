using Encodings;
using ObjectTypes;

namespace CMapEncodings
{
	/// <summary>
	/// A composite font's encoding given as the name of a predefined CMap.
	/// </summary>
	internal class CMapEncoding : EncodingBase
	{
		public CMapEncoding(PdfObject value) : base(value)
		{
		}
	}
}
