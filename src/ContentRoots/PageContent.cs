using DictionaryTypes;
using ElementTypes;
using KeyModels;
using ObjectTypes;
using PageElements;
using PdfIntegers;
using PdfReferences;

namespace ContentRoots
{
	/// <summary>
	/// The structure tree root: the top kids of the tag tree, its role map and its parent tree.
	/// </summary>
	internal partial class PageContent : StructureTrees.IStructureTree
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
		/// A new, empty root with an empty parent tree, its dictionary held by an indirect
		/// reference.
		/// </summary>
		public static PageContent Create(PageDocument.IDocument document)
		{
			DictionaryObject dictionary = new DictionaryObject();
			new PdfReference(null, dictionary);
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.StructTreeRoot));
			DictionaryObject parentTree = new DictionaryObject();
			new PdfReference(null, parentTree);
			parentTree.Set(CMapOperator.Nums, new ArrayTypes.WidthArray());
			dictionary.Set(CMapOperator.ParentTree, parentTree.Parent);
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
		/// The parent tree, or null when the root has none; null removes it.
		/// </summary>
		public ParentTreeModel.ComponentBase ParentTree
		{
			get
			{
				DictionaryObject root = dictionary.LookupDictionary(CMapOperator.ParentTree);
				if (root == null)
				{
					return null;
				}
				if (parentTree == null || parentTree.GetRoot() != root)
				{
					parentTree = new ParentTreeModel.ParentTree(root, this);
				}
				return parentTree;
			}
			set
			{
				DictionaryObject root = value?.GetRoot();
				parentTree = null;
				dictionary.Set(CMapOperator.ParentTree, root == null ? null : root.Parent as PdfReference ?? (PdfObject)root);
			}
		}

		public int? ParentTreeNextKey
		{
			get { return dictionary.GetInteger(CMapOperator.ParentTreeNextKey)?.GetValue(); }
			set { dictionary.Set(CMapOperator.ParentTreeNextKey, value.HasValue ? new PdfInteger(value.Value) : null); }
		}

		public ClassMapping.ClassEntry ClassMap
		{
			get
			{
				DictionaryObject classMap = dictionary.LookupDictionary(CMapOperator.ClassMap);
				return classMap == null ? null : new ClassMapping.ClassEntry(classMap);
			}
			set { dictionary.Set(CMapOperator.ClassMap, value?.GetDictionary()); }
		}

		public IdTreeModel.IdTreeNode IDTree
		{
			get
			{
				DictionaryObject idTree = dictionary.LookupDictionary(CMapOperator.IDTree);
				return idTree == null ? null : new IdTreeModel.IdTreeNode(idTree);
			}
			set { dictionary.Set(CMapOperator.IDTree, value?.GetDictionary()); }
		}

		public RootTypes.RootNode GetRoot() => new RootTypes.RootNode(dictionary);

		/// <summary>
		/// The element that owns the marked-content id on the page, as the parent tree gives it;
		/// null when the page or the id has no entry.
		/// </summary>
		public StructureElement GetElement(KeyTypes.KeyValue key, int index) => GetElement(key?.StructParents, index);

		/// <summary>
		/// The same, by the StructParents of the page or form whose content holds the id.
		/// </summary>
		public StructureElement GetElement(int? structParents, int index)
		{
			if (structParents == null || ParentTree == null)
			{
				return null;
			}
			ArrayTypes.WidthArray owners = ParentTree.GetEntry(structParents.Value) as ArrayTypes.WidthArray;
			if (owners == null || index < 0 || index >= owners.Count)
			{
				return null;
			}
			return Find(owners.GetDictionary(index));
		}

		/// <summary>
		/// The element of the tree with this ID, found through the ID tree, else by walking the
		/// tree.
		/// </summary>
		public StructureElement FromBytes(byte[] data)
		{
			DictionaryObject filed = IDTree?.Find(data);
			if (filed != null)
			{
				return Find(filed);
			}
			KidsTraversal.DepthFirstEnumerator walker = kids.GetDepthFirstPreOrderEnumerator();
			while (walker.MoveNext())
			{
				if (walker.Current is StructureElement element && element.ID != null && System.Linq.Enumerable.SequenceEqual(element.ID, data))
				{
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// The element of the tree read from this dictionary, so it keeps its parent; null for
		/// none.
		/// </summary>
		private StructureElement Find(DictionaryObject elementDictionary)
		{
			if (elementDictionary == null)
			{
				return null;
			}
			KidsTraversal.DepthFirstEnumerator walker = kids.GetDepthFirstPreOrderEnumerator();
			while (walker.MoveNext())
			{
				if (walker.Current is StructureElement element && element.GetDictionary() == elementDictionary)
				{
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// The element is placed at index among the kids of the root kid at parentIndex.
		/// </summary>
		public void InsertChild(int parentIndex, int index, StructureElement element)
		{
			((StructureElement)kids[parentIndex]).Kids.Insert(index, element);
		}

		public void RemoveChild(int parentIndex, int index)
		{
			((StructureElement)kids[parentIndex]).Kids.RemoveKidAt(index);
		}

		/// <summary>
		/// The position of the root kid made from this object, or -1.
		/// </summary>
		public int IndexOf(PdfObject obj)
		{
			PdfObject target = obj?.GetTarget();
			for (int i = 0; i < kids.Count; i++)
			{
				if ((kids[i] as StructureElement)?.GetDictionary() == target)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Whether the parent tree has an entry under the key.
		/// </summary>
		public bool Contains(int key)
		{
			return ParentTree != null && ParentTree.GetKeys().Contains(key);
		}

		public void Clear()
		{
			kids.DeleteKids();
		}

		/// <summary>
		/// The root holds no resources of its own: the document that read it does.
		/// </summary>
		public void Dispose()
		{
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
