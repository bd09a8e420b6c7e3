using DictionaryTypes;
using ElementTypes;
using KeyModels;
using ObjectTypes;
using PageElements;
using eLTaY1oo0Glqk0UdwIxr;
using XhqmOVoo2ZqOpWCeAHcG;

namespace ContentRoots
{
	/// <summary>
	/// The structure tree root: the top kids of the tag tree, its role map and its parent tree.
	/// </summary>
	internal class PageContent : PageTreeNodes.IPageNode
	{
		private readonly DictionaryObject dictionary;

		private readonly StructureTree.KidList kids;

		private ParentTreeModel.ParentTree parentTree;

		public PageContent(DictionaryObject dictionary, PageDocument.IDocument document)
		{
			this.dictionary = dictionary;
			Document = document;
			kids = new StructureTree.KidList(this, dictionary);
		}

		/// <summary>
		/// A new, empty root, its dictionary held by an indirect reference.
		/// </summary>
		public static PageContent Create(PageDocument.IDocument document)
		{
			DictionaryObject dictionary = new DictionaryObject();
			new PdfReference(null, dictionary);
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.StructTreeRoot));
			return new PageContent(dictionary, document);
		}

		public DictionaryObject GetDictionary() => dictionary;

		public StructureTree.IStructElementList Kids => kids;

		public PageDocument.IDocument Document { get; set; }

		public bool IsLeaf() => kids.Count == 0;

		/// <summary>
		/// The role map, or null when the root has none; null removes it.
		/// </summary>
		public RoleMapping.RoleEntry RoleMap
		{
			get
			{
				DictionaryObject roleMap = dictionary.LookupDictionary(CMapOperator.RoleMap);
				return roleMap == null ? null : new RoleMapping.RoleEntry(roleMap);
			}
			set { dictionary.Set(CMapOperator.RoleMap, value?.GetDictionary()); }
		}

		/// <summary>
		/// The parent tree; a root without one gets an empty one, which saving fills.
		/// </summary>
		public ParentTreeModel.ComponentBase ParentTree
		{
			get
			{
				if (parentTree == null)
				{
					DictionaryObject root = dictionary.LookupDictionary(CMapOperator.ParentTree);
					if (root == null)
					{
						root = new DictionaryObject();
						new PdfReference(null, root);
						dictionary.Set(CMapOperator.ParentTree, root.Parent);
					}
					parentTree = new ParentTreeModel.ParentTree(root, this);
				}
				return parentTree;
			}
		}

		public int? ParentTreeNextKey
		{
			get { return dictionary.GetInteger(CMapOperator.ParentTreeNextKey)?.GetValue(); }
			set { dictionary.Set(CMapOperator.ParentTreeNextKey, value.HasValue ? new PdfInteger(value.Value) : null); }
		}

		/// <summary>
		/// Sets the parent of every kid in the tree to the node whose kids list holds it, so each P
		/// entry names its real parent.
		/// </summary>
		public void FixChildParents()
		{
			FixChildParents(this);
		}

		private static void FixChildParents(PageTreeNodes.IPageNode node)
		{
			foreach (IPageElement kid in node.Kids)
			{
				kid.Parent = node;
				if (kid is StructureElement element)
				{
					FixChildParents(element);
				}
			}
		}
	}
}
