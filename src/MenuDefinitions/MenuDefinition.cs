using DictionaryTypes;
using KeyModels;
using MenuItems;
using PdfReferences;

namespace MenuDefinitions
{
	/// <summary>
	/// The outline (bookmarks) of a document: the chain of its top-level items.
	/// </summary>
	internal class MenuDefinition
	{
		private readonly DictionaryObject dictionary;

		public MenuDefinition(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// A new, empty outline for the document; it takes effect once set as the document's
		/// Outlines.
		/// </summary>
		public MenuDefinition(NativeDocuments.NativeDocumentFactory document)
			: this(new DictionaryObject())
		{
			new PdfReference(null, dictionary);
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.Outlines));
		}

		public DictionaryObject GetDictionary() => dictionary;

		public MenuItem First => MenuItem.Wrap(dictionary.LookupDictionary(CMapOperator.First));

		public void Add(MenuItem item)
		{
			MenuItem.Append(dictionary, item.GetDictionary());
		}
	}
}
