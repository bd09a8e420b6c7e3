using DictionaryTypes;
using KeyModels;
using KeyTypes;
using ObjectTypes;
using PdfReferences;

namespace AnnotationModels
{
	/// <summary>
	/// An object reference (OBJR) of the tag tree: the annotation or XObject a structure element
	/// owns.
	/// </summary>
	internal class AnnotationHolder : PageElements.IPageElement
	{
		private readonly DictionaryObject dictionary;

		private readonly KeyValue page;

		public AnnotationHolder(DictionaryObject dictionary, KeyValue ownerPage, PageDocument.IDocument document)
		{
			this.dictionary = dictionary;
			DictionaryObject pageDictionary = dictionary.LookupDictionary(CMapOperator.Pg);
			page = pageDictionary != null && document != null ? document.GetPage(pageDictionary) : ownerPage;
		}

		/// <summary>
		/// A new OBJR dictionary for the annotation, naming its page.
		/// </summary>
		public static AnnotationHolder Create(DictionaryObject annotation, KeyValue page)
		{
			DictionaryObject dictionary = new DictionaryObject();
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.OBJR));
			dictionary.Set(CMapOperator.Obj, annotation.Parent as PdfReference ?? (PdfObject)annotation);
			if (page != null)
			{
				dictionary.Set(CMapOperator.Pg, page.GetDictionary().Parent as PdfReference ?? (PdfObject)page.GetDictionary());
			}
			return new AnnotationHolder(dictionary, page, page?.Document);
		}

		/// <summary>
		/// The OBJR dictionary itself.
		/// </summary>
		public DictionaryObject GetObjectReference() => dictionary;

		/// <summary>
		/// The referenced object: an annotation, or the stream of an XObject.
		/// </summary>
		public object GetAnnotation()
		{
			PdfObject target = dictionary.Get(CMapOperator.Obj);
			return target is DictionaryObject annotation ? AnnotationDictionaries.AnnotationDictionary.Create(annotation) : (object)target;
		}

		/// <summary>
		/// The indirect reference to the referenced object; null when Obj is direct or missing.
		/// </summary>
		public object GetDestination() => dictionary.GetRaw(CMapOperator.Obj) as PdfReferences.PdfReference;

		/// <summary>
		/// The referenced object, a link annotation seen as a LinkElement.
		/// </summary>
		public object GetObject() => GetAnnotation() is AnnotationDictionaries.AnnotationDictionary annotation && annotation.Type == AnnotationKinds.AnnotationType.Link ? new LinkElement(annotation.GetDictionary()) : GetAnnotation();

		public object GetDictionary() => GetAnnotation();

		public object GetReference() => GetAnnotation();

		public KeyValue Page => page;

		public PageDocument.IDocument Document { get; set; }

		public PageTreeNodes.IPageNode Parent { get; set; }

		public bool IsSpan() => false;

		public bool IsInline() => true;

		public bool IsBlock() => false;

		public Attributes.IMarkupFlags GetAttributes() => null;
	}
}
