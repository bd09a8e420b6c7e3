/*
 * Keeps a stream's dictionary together with two buffers: rawData, the encoded and possibly
 * encrypted bytes that Write outputs, and decodedData, a lazily built cache of the plain bytes.
 * GetDecodedData fills the cache by decrypting, unless the first filter is Crypt, and then
 * applying the filters in list order. Encode reverses this: it applies the filters last to first,
 * encrypts, stores the result as rawData and updates Length. SetDecodedData, SetFilters and
 * SetEncryptor clear isEncoded, so a later Encode with cached data present rebuilds rawData.
 */
using System;
using Chunking;
using DictionaryTypes;
using PdfIntegers;
using FilterCodecFactories;
using Security;
using Filters;
using ContentWriting;
using ObjectVisitors;
using KeyModels;
using ByteSources;
using ObjectTypes;
using FilterNames;
using Document.Names;
using StreamFilters;
using ArrayTypes;
using PdfReference = PdfReferences.PdfReference;
using PdfInteger = PdfIntegers.PdfInteger;

namespace PdfStreams
{
	internal partial class PdfStream : PdfObject
	{
		private readonly byte[] streamStart;

		private readonly byte[] streamEnd;

		private ChunkedBuffer rawData;

		private ChunkedBuffer decodedData;

		private bool isEncoded;

		/// <summary>
		/// Set to false once decoding succeeds. While it is true, Encode does nothing and Write
		/// passes rawData through the context before output.
		/// </summary>
		private bool rawDataUnencrypted;

		private DecryptionContext encryptor;

		private readonly DictionaryObject dictionary;

		/// <summary>
		/// When true, SetDecodedData and SetFilters encode immediately instead of waiting for Write
		/// or ReleaseDecodedData.
		/// </summary>
		private bool autoEncode;

		[global::System.Runtime.CompilerServices.SpecialName]
		public DecryptionContext GetEncryptor ()
		{
			return encryptor;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetEncryptor (DecryptionContext a)
		{
			isEncoded = false;
			encryptor = a;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public DictionaryObject GetDictionary ()
		{
			return dictionary;
		}

		public override PdfObject GetSelf ()
		{
			return this;
		}

		protected internal override void MarkAsStream ()
		{
			SetModified(false);
		}

		public override PdfObject CreateCopy ()
		{
			// Passes a copy of the dictionary, a ChunkedBuffer constructed from rawData and the
			// same context; the decoded cache is not passed along.
			return new PdfStream((DictionaryObject)(GetDictionary().CreateCopy()), new ChunkedBuffer(rawData), encryptor);
		}

		public override PdfObject CreateDeepCopy ()
		{
			return new PdfStream((DictionaryObject)(GetDictionary().CreateCopy()), new ChunkedBuffer(rawData), encryptor);
		}

		public override void Write (IContentWriter a)
		{
			// Encoding first makes rawData reflect any edits to the decoded cache before it is
			// written.
			Encode();
			ChunkedBuffer b = rawData;
			FilterEntry[] c = GetFilters();
			if (encryptor != null && rawDataUnencrypted)
			{
				// The context is keyed by the parent reference's object number, split into its
				// high and low 32 bits. A stream whose parent is not indirect therefore cannot be
				// processed, and this throws.
				if (!(Parent.IsIndirect()))
				{
					throw new Exception(ResourceKeys.StringLookup.GetMessage(1396435778 ^ 1396374592));
				}
				uint d = (uint)(((PdfReference)Parent).GetObjectNumber() >> 32);
				uint e = (uint)(((PdfReference)Parent).GetObjectNumber());
				b = encryptor.DecryptStream(b, d, e);
			}
			GetDictionary().Write(a);
			a.Write(streamStart, 0, streamStart.Length);
			a.Write(b, 0L, rawData.Length);
			a.Write(streamEnd, 0, streamEnd.Length);
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool HasDictionary ()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool IsIndirect ()
		{
			return false;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool IsNull ()
		{
			return false;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public ChunkedBuffer GetRawData ()
		{
			return rawData;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetRawData (ChunkedBuffer a)
		{
			rawData = a ?? throw new NullReferenceException();
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public bool IsAutoEncode ()
		{
			return autoEncode;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetAutoEncode (bool a)
		{
			autoEncode = a;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public ChunkedBuffer GetDecodedData ()
		{
			// Decoding runs once and the result is cached. An empty raw buffer is returned as it
			// is, with no decryption or filters.
			if (decodedData == null)
			{
				try
				{
					decodedData = GetRawData();
					if (GetRawData().Length == 0L)
					{
						return decodedData;
					}
					FilterEntry[] a = GetFilters();
					// When the first filter is Crypt, the separate decryption step is skipped and
					// the filter chain is applied to the raw bytes directly.
					bool b = ((a != null) && (a.Length != 0) && (a[0].Name.Symbol == FilterName.Crypt.Symbol));
					if (encryptor != null && !b)
					{
						if (!(Parent.IsIndirect()))
						{
							throw new Exception(ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371828912));
						}
						uint d = (uint)(((PdfReference)Parent).GetObjectNumber() >> 32);
						uint e = (uint)(((PdfReference)Parent).GetObjectNumber());
						decodedData = encryptor.DecryptStream(decodedData, d, e);
					}
					if (a != null)
					{
						for (int i = 0; i < a.Length; i++)
						{
							decodedData = Decode(decodedData, a[i]);
						}
					}
					rawDataUnencrypted = false;
				}
				catch (Exception)
				{
					// Any failure leaves the cache null and returns null, so callers must check
					// the result. The next call then tries decoding again.
					decodedData = null;
				}
			}
			return decodedData;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetDecodedData (ChunkedBuffer a)
		{
			decodedData = a;
			isEncoded = false;
			if (IsAutoEncode())
			{
				Encode();
			}
		}

		public void ReleaseDecodedData ()
		{
			// Encoding before dropping the cache keeps edits made through SetDecodedData. The next
			// GetDecodedData decodes rawData again.
			Encode();
			decodedData = null;
		}

		public void Encode ()
		{
			if (rawDataUnencrypted || decodedData == null || isEncoded)
			{
				return;
			}
			FilterEntry[] a = GetFilters();
			if (decodedData == null)
			{
				decodedData = GetRawData();
			}
			ChunkedBuffer b = decodedData;
			if (a != null)
			{
				// Filters run last to first: for a list [A, B], decoding applies A then B, so
				// encoding applies B then A.
				for (int c = a.Length - 1; c >= 0; c--)
				{
					b = Encode(b, a[c]);
				}
			}
			if (encryptor != null && !(a != null && a.Length != 0 && a[0].Name.Symbol == FilterName.Crypt.Symbol))
			{
				if (!(Parent.IsIndirect()))
				{
					throw new Exception(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029579178));
				}
				uint d = (uint)(((PdfReference)Parent).GetObjectNumber() >> 32);
				uint e = (uint)(((PdfReference)Parent).GetObjectNumber());
				b = encryptor.EncryptStream(b, d, e);
			}
			// rawData is replaced before the size check. If the result exceeds int.MaxValue bytes,
			// the throw skips updating Length and isEncoded.
			SetRawData(b);
			if (b.Length > 2147483647L)
			{
				throw new Exception(ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082802370));
			}
			GetDictionary().Set(CMapOperator.Length, new PdfInteger((int)b.Length));
			isEncoded = true;
		}

		private static ChunkedBuffer Decode (ChunkedBuffer bytes, FilterEntry filter)
		{
			// A codec is created for each call and disposed in the finally block even if decoding
			// throws.
			IStreamCodec a = FilterCodecFactory.Create(filter);
			try
			{
				return a.Decode(bytes, 0L, bytes.Length);
			}
			finally
			{
				if (a != null)
				{
					a.Dispose();
				}
			}
		}

		private static ChunkedBuffer Encode (ChunkedBuffer bytes, FilterEntry filter)
		{
			IStreamCodec a = FilterCodecFactory.Create(filter);
			try
			{
				return a.Encode(bytes, 0L, bytes.Length);
			}
			finally
			{
				if (a != null)
				{
					a.Dispose();
				}
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public FilterEntry[] GetFilters ()
		{
			PdfObject a = GetDictionary().Get(CMapOperator.Filter);
			if (a == null)
			{
				return null;
			}
			if (a.IsName())
			{
				// For a single filter name, the parameters come from DecodeParms when it holds a
				// dictionary, else from ShortDecodeParms, else null.
				DictionaryObject b = GetDictionary().dhwomnbfZpI(CMapOperator.DecodeParms) ?? GetDictionary().dhwomnbfZpI(CMapOperator.ShortDecodeParms);
				return new FilterEntry[]
				{
					new FilterEntry(new FilterName(a.AsName().Symbol), b, encryptor)
				};
			}
			if (a is WidthArray)
			{
				WidthArray c = a.AsArray();
				WidthArray d = GetDictionary().LookupArray(CMapOperator.DecodeParms) ?? GetDictionary().LookupArray(CMapOperator.ShortDecodeParms);
				FilterEntry[] e = new FilterEntry[c.Count];
				for (int i = 0; i < c.Count; i++)
				{
					DictionaryObject n = new DictionaryObject();
					// Each filter takes the parameter dictionary at the same index. Without a
					// parameter array, or where the entry is null, it gets an empty dictionary;
					// any other entry type throws.
					if (d == null)
					{
						n = new DictionaryObject();
					}
					else if (d.Get(i).IsDictionary())
					{
						n = d.HuuzgbuGX9(i);
					}
					else if (d.Get(i).IsNull())
					{
						n = new DictionaryObject();
					}
					else
					{
						throw new Exception(ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33429886));
					}
					e[i] = new FilterEntry(new FilterName(c.GetName(i).Symbol), n, encryptor);
				}
				return e;
			}
			throw new Exception(string.Concat(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30442968), CMapOperator.Filter.Name, ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383599982)));
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetFilters (FilterEntry[] a)
		{
			// The data is decoded with the current filters before the dictionary changes, so it
			// can be re-encoded with the new ones. Data that cannot be decoded stops the call
			// before anything is modified.
			ChunkedBuffer b = GetDecodedData();
			if (b == null)
			{
				throw new InvalidOperationException("Stream data could not be decoded.");
			}
			if (a == null || a.Length == 0)
			{
				GetDictionary().Set(CMapOperator.Filter, null);
				GetDictionary().Set(CMapOperator.DecodeParms, null);
				GetDictionary().Set(CMapOperator.ShortDecodeParms, null);
			}
			else if (a.Length == 1)
			{
				GetDictionary().Set(CMapOperator.Filter, new NameObject(a[0].Name.Symbol));
				GetDictionary().Set(CMapOperator.DecodeParms, a[0].GetParameters());
				GetDictionary().Set(CMapOperator.ShortDecodeParms, null);
			}
			else
			{
				// Multiple filters are stored as parallel Filter and DecodeParms arrays, with
				// NullValue placed where a filter has no parameters so the indices stay aligned.
				GetDictionary().Set(CMapOperator.ShortDecodeParms, null);
				WidthArray c = new WidthArray();
				WidthArray d = new WidthArray();
				foreach (FilterEntry n in a)
				{
					c.Add(new NameObject(n.Name.Symbol));
					d.Add(n.GetParameters() ?? (PdfObject)new NullValue());
				}
				GetDictionary().Set(CMapOperator.Filter, c);
				GetDictionary().Set(CMapOperator.DecodeParms, d);
			}
			decodedData = b;
			isEncoded = false;
			if (IsAutoEncode())
			{
				Encode();
			}
		}

		public global::System.IO.Stream GetDecodedStream ()
		{
			return new ByteSourceWrapper(GetDecodedData());
		}

		public override void Accept (IVisitor a)
		{
			a.Visit(this);
		}
	}
}
