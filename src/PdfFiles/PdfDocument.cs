using System;
using System.IO;
using CacheStores;
using DictionaryTypes;
using ObjectTypes;
using PdfParsing;

namespace PdfFiles
{
	/// <summary>
	/// An opened PDF file: its cross-reference reader and the store of its numbered objects.
	/// The stream must stay open while objects are read.
	/// </summary>
	internal class PdfDocument : IDisposable
	{
		private readonly ObjectCacheStore store = new ObjectCacheStore();

		private readonly PdfCrossReferenceReader reader;

		public PdfDocument(Stream stream)
		{
			reader = new PdfCrossReferenceReader(store, stream);
		}

		public PdfCrossReferenceReader GetReader() => reader;

		public ICacheStore GetCacheStore() => store;

		public DictionaryObject GetTrailer() => reader.GetTrailer().GetTrailer();

		/// <summary>
		/// The numbered object, or null when the file has none under this number and generation.
		/// </summary>
		public PdfObject GetObject(uint objectNumber, uint generation = 0u)
		{
			return store.Load(((ulong)objectNumber << 32) | generation).GetWrapped();
		}

		public void Dispose()
		{
			store.Dispose();
		}
	}
}
