/*
 * Wraps a CIDFont dictionary and its CIDSystemInfo sub-dictionary, holding the dictionary
 * reference and reading entries on each access. Both CreateFromPOS factories turn a null
 * dictionary into null, so callers must test the result.
 */
using DictionaryTypes;
using FontDescriptors;
using KeyModels;
using ObjectTypes;

namespace CidFontDictionaries
{
	/// <summary>
	/// The descendant CIDFont of a composite font: default width, W array, descriptor and
	/// character collection.
	/// </summary>
	internal class CidFontDictionary
	{
		private readonly DictionaryObject dictionary;

		private CidFontDictionary(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public static CidFontDictionary CreateFromPOS(DictionaryObject dictionary)
		{
			return dictionary == null ? null : new CidFontDictionary(dictionary);
		}

		public DictionaryObject GetPdfObject() => dictionary;

		public PdfObject DW => dictionary.Get(CMapOperator.DW);

		public PdfObject W => dictionary.Get(CMapOperator.W);

		/// <summary>
		/// A new wrapper is built on every read, so two reads give distinct objects over the same
		/// dictionary.
		/// </summary>
		public PdfFontDescriptor FontDescriptor => PdfFontDescriptor.CreateFromPOS(dictionary.LookupDictionary(CMapOperator.FontDescriptor));

		public SystemInfo CIDSystemInfo => SystemInfo.CreateFromPOS(dictionary.LookupDictionary(CMapOperator.CIDSystemInfo));

		/// <summary>
		/// The CIDSystemInfo dictionary: Registry and Ordering strings and the Supplement.
		/// </summary>
		internal class SystemInfo
		{
			private readonly DictionaryObject dictionary;

			private SystemInfo(DictionaryObject dictionary)
			{
				this.dictionary = dictionary;
			}

			public static SystemInfo CreateFromPOS(DictionaryObject dictionary)
			{
				return dictionary == null ? null : new SystemInfo(dictionary);
			}

			/// <summary>
			/// Registry and Ordering come back as raw PdfObject entries; reading them as strings is
			/// left to the caller.
			/// </summary>
			public PdfObject Registry => dictionary.Get(CMapOperator.Registry);

			public PdfObject Ordering => dictionary.Get(CMapOperator.Ordering);
		}
	}
}
