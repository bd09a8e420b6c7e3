using System.Text;
using Chunking;
using DictionaryTypes;
using Security;

namespace PdfStreams
{
	internal partial class PdfStream
	{
		/// <summary>
		/// A stream of the bytes as stored (after filters), with its dictionary; the encryptor is
		/// null when the file is not encrypted.
		/// </summary>
		public PdfStream(DictionaryObject dictionary, ChunkedBuffer rawData, DecryptionContext encryptor)
		{
			streamStart = Encoding.ASCII.GetBytes(ResourceKeys.StringLookup.GetMessage(70952) + "\r\n");
			streamEnd = Encoding.ASCII.GetBytes("\r\nendstream");
			this.dictionary = dictionary;
			dictionary.Parent = this;
			SetRawData(rawData);
			this.encryptor = encryptor;
		}

		/// <summary>
		/// A new stream of this decoded data, encoded under the filters when it is written.
		/// </summary>
		public PdfStream(ChunkedBuffer decodedData, params Filters.FilterEntry[] filters) : this(new DictionaryObject(), new ChunkedBuffer(0L), null)
		{
			SetFilters(filters);
			SetDecodedData(decodedData);
		}

		/// <summary>
		/// The decoded data; null when a filter fails on it.
		/// </summary>
		public ChunkedBuffer CreateStream() => GetDecodedData();
	}
}
