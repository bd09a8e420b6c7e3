using DictionaryTypes;
using KeyModels;
using KeyTypes;
using ObjectTypes;
using PdfIntegers;
using PdfReferences;

namespace RefModels
{
	/// <summary>
	/// A marked-content reference (MCR) of the tag tree: the id of a marked-content sequence on a
	/// page, given as a bare integer kid or as an MCR dictionary.
	/// </summary>
	internal partial class ContentItemReference : PageElements.IPageElement
	{
		private readonly DictionaryObject dictionary;

		private readonly int id;

		private readonly KeyValue page;

		public ContentItemReference(int mcid, KeyValue page)
		{
			id = mcid;
			this.page = page;
		}

		/// <summary>
		/// An MCR dictionary; its Pg names the page, else the page of the owning element counts.
		/// </summary>
		public ContentItemReference(DictionaryObject dictionary, KeyValue ownerPage, PageDocument.IDocument document)
		{
			this.dictionary = dictionary;
			id = dictionary.GetInteger(CMapOperator.MCID)?.GetValue() ?? -1;
			DictionaryObject pageDictionary = dictionary.LookupDictionary(CMapOperator.Pg);
			page = pageDictionary != null && document != null ? document.GetPage(pageDictionary) : ownerPage;
		}

		/// <summary>
		/// The marked-content id.
		/// </summary>
		public int ID => id;

		public KeyValue Page => page;

		/// <summary>
		/// The content stream the MCID belongs to when it is not the page's (Stm); null otherwise.
		/// </summary>
		public IndirectReference GetStreamReference()
		{
			PdfObject stream = dictionary?.Get(CMapOperator.Stm);
			return stream == null ? null : IndirectReference.CreateFromPOS(stream);
		}

		public object GetStreamOwner()
		{
			PdfStreams.PdfStream stream = dictionary?.Get(CMapOperator.Stm)?.AsStream();
			return stream == null ? null : new ContentStreams.ContentStream2(stream);
		}

		public PageDocument.IDocument Document { get; set; }

		public PageTreeNodes.IPageNode Parent { get; set; }

		public bool IsSpan() => false;

		public bool IsInline() => false;

		public bool IsBlock() => true;

		public Attributes.IMarkupFlags GetAttributes() => null;

		/// <summary>
		/// The kid as K stores it: the bare id where the owner's page is the same and no content
		/// stream is named, else an MCR dictionary.
		/// </summary>
		internal PdfObject ToKid(KeyValue ownerPage)
		{
			if (dictionary != null && (dictionary.ContainsKey(CMapOperator.Stm) || page != ownerPage))
			{
				return dictionary;
			}
			if (page == ownerPage)
			{
				return new PdfInteger(id);
			}
			DictionaryObject mcr = new DictionaryObject();
			mcr.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.MCR));
			mcr.Set(CMapOperator.Pg, page.GetDictionary().Parent as PdfReference ?? (PdfObject)page.GetDictionary());
			mcr.Set(CMapOperator.MCID, new PdfInteger(id));
			return mcr;
		}
	}
}
