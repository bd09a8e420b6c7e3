using System.Collections.Generic;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;
using PdfIntegers;

namespace ParentTreeModel
{
	/// <summary>
	/// A number tree: integer keys in ascending order, each with one value, read from Nums of the
	/// root and of its Kids.
	/// </summary>
	internal class ComponentBase
	{
		private readonly DictionaryObject root;

		private SortedDictionary<int, PdfObject> entries;

		public ComponentBase(DictionaryObject root)
		{
			this.root = root;
		}

		/// <summary>
		/// The page labels of the document, a number tree keyed by page index.
		/// </summary>
		protected ComponentBase(Documents.DocumentModel document)
			: this(document.GetCatalog().LookupDictionary(CMapOperator.PageLabels))
		{
		}

		public DictionaryObject GetRoot() => root;

		protected SortedDictionary<int, PdfObject> Entries
		{
			get
			{
				if (entries == null)
				{
					entries = new SortedDictionary<int, PdfObject>();
					Read(root, 0);
				}
				return entries;
			}
		}

		private void Read(DictionaryObject node, int depth)
		{
			// A tree that loops back on itself is read no deeper than 32 levels.
			if (node == null || depth > 32)
			{
				return;
			}
			WidthArray nums = node.LookupArray(CMapOperator.Nums);
			if (nums != null)
			{
				for (int i = 0; i + 1 < nums.Count; i += 2)
				{
					PdfObject key = nums.Get(i);
					if (key != null && key.IsNumber())
					{
						entries[key.AsNumber().ToInt32()] = nums.Get(i + 1);
					}
				}
			}
			WidthArray kids = node.LookupArray(CMapOperator.Kids);
			if (kids != null)
			{
				for (int i = 0; i < kids.Count; i++)
				{
					Read(kids.GetDictionary(i), depth + 1);
				}
			}
		}

		public List<int> GetKeys() => new List<int>(Entries.Keys);

		public PdfObject GetEntry(int key)
		{
			PdfObject value;
			return Entries.TryGetValue(key, out value) ? value?.GetTarget() : null;
		}

		public PdfObject Lookup(int key) => GetEntry(key);

		/// <summary>
		/// Writes the entries back as one Nums array of the root, in key order.
		/// </summary>
		public virtual void Rebuild()
		{
			WidthArray nums = new WidthArray();
			foreach (KeyValuePair<int, PdfObject> entry in Entries)
			{
				nums.Add(new PdfInteger(entry.Key));
				nums.Add(entry.Value);
			}
			root.Set(CMapOperator.Kids, null);
			root.Set(CMapOperator.Limits, null);
			root.Set(CMapOperator.Nums, nums);
		}
	}
}
