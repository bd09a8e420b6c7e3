/*
 * Gives the node's PDF object as the same dictionary its constructor received.
 */
using DictionaryTypes;

namespace RootTypes
{
	internal partial class RootNode
	{
		public DictionaryObject GetPdfObject() => GetDictionary();
	}
}
