/*
 * Reads a font descriptor dictionary entry by entry. Each property does its own lookup on every
 * access, and FontBBox goes through FontBoundingBox, so an array that is too short comes back as
 * null.
 */
using DictionaryTypes;
using FontBoxes;
using KeyModels;
using ObjectTypes;

namespace FontDescriptors
{
	/// <summary>
	/// A font descriptor dictionary; each entry is read as stored, null when absent.
	/// </summary>
	internal class PdfFontDescriptor
	{
		private readonly DictionaryObject dictionary;

		private PdfFontDescriptor(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// Null in gives null out, so callers must check the result before reading any property.
		/// </summary>
		public static PdfFontDescriptor CreateFromPOS(DictionaryObject dictionary)
		{
			return dictionary == null ? null : new PdfFontDescriptor(dictionary);
		}

		public DictionaryObject GetPdfObject() => dictionary;

		public PdfObject MissingWidth => dictionary.Get(CMapOperator.MissingWidth);

		public PdfObject Ascent => dictionary.Get(CMapOperator.Ascent);

		public PdfObject Descent => dictionary.Get(CMapOperator.Descent);

		public PdfObject Flags => dictionary.Get(CMapOperator.Flags);

		/// <summary>
		/// Builds a new FontBoundingBox on every read, so two reads never return the same
		/// reference.
		/// </summary>
		public FontBoundingBox FontBBox => FontBoundingBox.CreateFromPOS(dictionary.LookupArray(CMapOperator.FontBBox));
	}
}
