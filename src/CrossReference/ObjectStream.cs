using ByteSources;
using CacheStores;
using DecodeErrors;
using Decoding;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using Tokens;

namespace CrossReference
{
	/// <summary>
	/// An object stream (Type ObjStm): N pairs of object number and offset, then the objects,
	/// whose offsets count from First.
	/// </summary>
	internal class ObjectStream
	{
		private readonly ObjectDecoder decoder;

		private readonly uint[] numbers;

		private readonly long[] offsets;

		public ObjectStream(PdfStream stream, ICacheStore store)
		{
			Chunking.ChunkedBuffer data = stream.GetDecodedData();
			if (data == null)
			{
				throw new DecodeException("Object stream data cannot be decoded");
			}
			int count = stream.GetDictionary().GetResolved(CMapOperator.N).GetInt32();
			long first = stream.GetDictionary().GetResolved(CMapOperator.First).GetInt32();
			decoder = new ObjectDecoder(new ByteSourceWrapper(data));
			decoder.ObjectReferences(store);
			numbers = new uint[count];
			offsets = new long[count];
			for (int i = 0; i < count; i++)
			{
				PdfToken number = decoder.GetToken();
				PdfToken offset = decoder.GetToken();
				if (number?.Type != PdfToken.TokenKind.Integer || offset?.Type != PdfToken.TokenKind.Integer)
				{
					throw new DecodeException("Bad object stream header");
				}
				numbers[i] = (uint)(int)number.Value();
				offsets[i] = first + (int)offset.Value();
			}
		}

		/// <summary>
		/// The object at the index, or null when the index holds another object number.
		/// </summary>
		public PdfObject Get(int index, uint objectNumber)
		{
			if (index < 0 || index >= numbers.Length || numbers[index] != objectNumber)
			{
				return null;
			}
			lock (decoder)
			{
				decoder.SeekTo(offsets[index]);
				return decoder.ReadValue(null, objectNumber, 0u);
			}
		}
	}
}
