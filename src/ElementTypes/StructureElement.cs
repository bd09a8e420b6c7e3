using DictionaryTypes;
using KeyModels;
using KeyTypes;
using ObjectTypes;
using PdfReferences;

namespace ElementTypes
{
	/// <summary>
	/// A structure element of the tag tree: its type, texts, id, page and kids, read from its
	/// dictionary.
	/// </summary>
	internal partial class StructureElement : PageElements.IPageElement, PageTreeNodes.IPageNode, StructureElements.IStructureElement
	{
		private readonly DictionaryObject dictionary;

		private readonly StructureTree.KidList kids;

		private PageTreeNodes.IPageNode parent;

		private PageDocument.IDocument document;

		public StructureElement(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
			kids = new StructureTree.KidList(this, dictionary);
		}

		/// <summary>
		/// A new element of the given structure type, its dictionary held by an indirect reference.
		/// </summary>
		public static StructureElement Create(string type)
		{
			DictionaryObject dictionary = new DictionaryObject();
			new PdfReference(null, dictionary);
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.StructElem));
			dictionary.Set(CMapOperator.S, new Document.Names.NameObject(type));
			return new StructureElement(dictionary);
		}

		public DictionaryObject GetDictionary() => dictionary;

		public StructureTree.IStructElementList Kids => kids;

		/// <summary>
		/// An element with no document of its own takes its parent's.
		/// </summary>
		public PageDocument.IDocument Document
		{
			get { return document ?? parent?.Document; }
			set { document = value; }
		}

		/// <summary>
		/// Setting the parent also writes P, so the dictionary names the same parent.
		/// </summary>
		public PageTreeNodes.IPageNode Parent
		{
			get { return parent; }
			set
			{
				parent = value;
				DictionaryObject parentDictionary = (value as StructureElement)?.GetDictionary() ?? (value as ContentRoots.PageContent)?.GetDictionary();
				if (parentDictionary != null)
				{
					dictionary.Set(CMapOperator.P, parentDictionary.Parent as PdfReference ?? (PdfObject)parentDictionary);
				}
			}
		}

		/// <summary>
		/// A leaf has no structure elements among its kids.
		/// </summary>
		public bool IsLeaf()
		{
			foreach (PageElements.IPageElement kid in kids)
			{
				if (kid is StructureElement)
				{
					return false;
				}
			}
			return true;
		}

		public string GetStructureType() => dictionary.LookupName(CMapOperator.S)?.Name;

		public string GetAlternateText() => GetText(CMapOperator.Alt);

		public string GetAlt() => GetAlternateText();

		public string ActualText => GetText(CMapOperator.ActualText);

		public string ExpansionText => GetText(CMapOperator.E);

		public string GetExpansionText() => ExpansionText;

		public string GetExpansion() => ExpansionText;

		public string Title => GetText(CMapOperator.T);

		public string Lang => GetText(CMapOperator.Lang);

		public byte[] ID => dictionary.LookupString(CMapOperator.ID)?.GetBytes();

		public byte[] ElementId => ID;

		/// <summary>
		/// The page named by Pg, or null when the element names none.
		/// </summary>
		public KeyValue Page
		{
			get
			{
				DictionaryObject page = dictionary.LookupDictionary(CMapOperator.Pg);
				return page != null && Document != null ? Document.GetPage(page) : null;
			}
		}

		public bool IsSpan() => true;

		public bool IsInline() => false;

		public bool IsBlock() => false;

		/// <summary>
		/// The Layout and Table attributes of the element; null when it has no A entry.
		/// </summary>
		public ElementAttributes GetAttributes()
		{
			PdfObject attributes = dictionary.Get(CMapOperator.A);
			return attributes == null ? null : new ElementAttributes(attributes);
		}

		public ElementAttributes GetAnnotations() => GetAttributes();
		public ElementAttributes GetTableInformation() => GetAttributes();

		Attributes.IMarkupFlags PageElements.IPageElement.GetAttributes() => GetAttributes();

		private string GetText(CMapOperator key)
		{
			PdfStrings.PdfNameObject text = dictionary.LookupString(key);
			return text == null ? null : Evaluation.Evaluator.Decode(text.GetBytes());
		}
	}
}
