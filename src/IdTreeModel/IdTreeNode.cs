using System.Linq;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace IdTreeModel
{
	/// <summary>
	/// The ID tree of the structure tree root: a name tree from element IDs to structure elements.
	/// </summary>
	internal class IdTreeNode
	{
		private readonly DictionaryObject dictionary;

		public IdTreeNode(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		/// <summary>
		/// The element dictionary filed under the ID in Names of the root or of its Kids; null
		/// when there is none.
		/// </summary>
		public DictionaryObject Find(byte[] id)
		{
			return Find(dictionary, id, 0);
		}

		private static DictionaryObject Find(DictionaryObject node, byte[] id, int depth)
		{
			// A tree that loops back on itself is searched no deeper than 32 levels.
			if (node == null || depth > 32)
			{
				return null;
			}
			WidthArray names = node.LookupArray(CMapOperator.Names);
			for (int i = 0; names != null && i + 1 < names.Count; i += 2)
			{
				PdfObject key = names.Get(i);
				if (key != null && key.IsString() && key.AsString().GetBytes().SequenceEqual(id))
				{
					return names.GetDictionary(i + 1);
				}
			}
			WidthArray kids = node.LookupArray(CMapOperator.Kids);
			for (int i = 0; kids != null && i < kids.Count; i++)
			{
				DictionaryObject found = Find(kids.GetDictionary(i), id, depth + 1);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
