using DictionaryTypes;

namespace RootTypes
{
	/// <summary>
	/// The document catalog, the root the structure tree hangs from.
	/// </summary>
	internal class RootNode
	{
		private readonly DictionaryObject catalog;

		public RootNode(DictionaryObject catalog)
		{
			this.catalog = catalog;
		}

		public DictionaryObject GetDictionary() => catalog;
	}
}
