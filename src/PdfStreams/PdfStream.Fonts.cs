using Chunking;
using DictionaryTypes;
using Filters;

namespace PdfStreams
{
	internal partial class PdfStream
	{
		/// <summary>
		/// A new stream holding the given decoded bytes, stored encoded with one filter.
		/// </summary>
		public PdfStream(ChunkedBuffer decoded, FilterEntry filter) : this(new DictionaryObject(), new ChunkedBuffer(0L), null)
		{
			SetFilters(new FilterEntry[] { filter });
			SetDecodedData(decoded);
			Encode();
		}

		/// <summary>
		/// The decoded data as one array.
		/// </summary>
		public byte[] GetBytes()
		{
			ChunkedBuffer data = GetDecodedData();
			byte[] bytes = new byte[data.Length];
			ChunkedBuffer.CopyToArray(data, 0L, bytes, 0, bytes.Length);
			return bytes;
		}
	}
}
