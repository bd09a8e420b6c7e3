using DictionaryTypes;

namespace RootTypes
{
	/// <summary>
	/// The dictionary a node of the tag tree stands on: the structure tree root's, whose kids name it
	/// as their parent (P), or an element's.
	/// </summary>
	internal partial class RootNode
	{
		private readonly DictionaryObject catalog;

		public RootNode(DictionaryObject catalog)
		{
			this.catalog = catalog;
		}

		public DictionaryObject GetDictionary() => catalog;
	}
}
