using System.IO;
using ArrayTypes;
using Chunking;
using DictionaryTypes;
using ErrorKinds;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using PdfIntegers;
using PdfReferences;

namespace KeyTypes
{
	/// <summary>
	/// One page of the native document: its page dictionary, with the boxes, rotation and
	/// resources it inherits from the page tree.
	/// </summary>
	internal class KeyValue
	{
		private readonly DictionaryObject dictionary;

		private PageDocument.IDocument document;

		private RenderContexts.RenderContext content;

		public KeyValue(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// A new page of the given size, its dictionary held by an indirect reference.
		/// </summary>
		public static KeyValue Create(Rectangle2 mediaBox)
		{
			DictionaryObject dictionary = new DictionaryObject();
			new PdfReference(null, dictionary);
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.Page));
			dictionary.Set(CMapOperator.MediaBox, mediaBox.ToArray());
			dictionary.Set(CMapOperator.Resources, new DictionaryObject());
			return new KeyValue(dictionary);
		}

		public DictionaryObject GetDictionary() => dictionary;

		public DictionaryObject GetValue() => dictionary;

		/// <summary>
		/// The document's page whose dictionary this page holds; the page itself (index -1) when the
		/// document has none such.
		/// </summary>
		public static KeyValue FindPage(KeyValue page, PageDocument.IDocument document) => System.Linq.Enumerable.FirstOrDefault(document.Pages, p => p.GetDictionary() == page.GetDictionary()) ?? page;

		public static KeyValue FromPage(KeyValue page, PageDocument.IDocument document) => FindPage(page, document);

		public PageDocument.IDocument Document
		{
			get { return document; }
			set { document = value; }
		}

		/// <summary>
		/// The zero-based position of the page in its document; -1 when it belongs to none.
		/// </summary>
		public int Index => document == null ? -1 : document.Pages.IndexOf(this);

		public Rectangle2 MediaBox
		{
			get { return GetBox(CMapOperator.MediaBox, true); }
			set { SetBox(CMapOperator.MediaBox, value); }
		}

		/// <summary>
		/// CropBox falls back to MediaBox; the other boxes fall back to CropBox.
		/// </summary>
		public Rectangle2 CropBox
		{
			get { return GetBox(CMapOperator.CropBox, true) ?? MediaBox; }
			set { SetBox(CMapOperator.CropBox, value); }
		}

		public Rectangle2 BleedBox
		{
			get { return GetBox(CMapOperator.BleedBox, false) ?? CropBox; }
			set { SetBox(CMapOperator.BleedBox, value); }
		}

		public Rectangle2 TrimBox
		{
			get { return GetBox(CMapOperator.TrimBox, false) ?? CropBox; }
			set { SetBox(CMapOperator.TrimBox, value); }
		}

		public Rectangle2 ArtBox
		{
			get { return GetBox(CMapOperator.ArtBox, false) ?? CropBox; }
			set { SetBox(CMapOperator.ArtBox, value); }
		}

		public int Rotate
		{
			get
			{
				PdfObject rotate = GetInherited(CMapOperator.Rotate);
				return rotate != null && rotate.IsNumber() ? rotate.AsNumber().ToInt32() : 0;
			}
			set { dictionary.Set(CMapOperator.Rotate, new PdfInteger(value)); }
		}

		public DictionaryObject Resources
		{
			get { return GetInherited(CMapOperator.Resources) as DictionaryObject; }
			set { dictionary.Set(CMapOperator.Resources, value); }
		}

		/// <summary>
		/// The key of the page's entry in the structure parent tree; null when it has none.
		/// </summary>
		public int? StructParents
		{
			get { return dictionary.GetInteger(CMapOperator.StructParents)?.GetValue(); }
			set { dictionary.Set(CMapOperator.StructParents, value.HasValue ? new PdfInteger(value.Value) : null); }
		}

		/// <summary>
		/// The tab order name (R, C, S), or null when the page gives none.
		/// </summary>
		public string Tabs => dictionary.LookupName(CMapOperator.Tabs)?.Name;

		/// <summary>
		/// The annotations of the page, in the order of its Annots array.
		/// </summary>
		public AnnotationLists.AnnotationList GetAnnotations() => new AnnotationLists.AnnotationList(dictionary);

		/// <summary>
		/// The page's content as the content layer reads it: its Contents streams, decoded and read
		/// as one, with the page's resources. It is read once and kept until Invalidate.
		/// </summary>
		public RenderContexts.RenderContext GetKeyObject()
		{
			if (content == null)
			{
				content = ReadContent();
			}
			return content;
		}

		public void Invalidate()
		{
			content = null;
		}

		/// <summary>
		/// The content read, when it was changed since, becomes the page's one Contents stream (and
		/// a form's changed content its stream); the resources it names are added to a copy of the
		/// page's resources, so that resources other pages share or inherit stay as they were.
		/// </summary>
		public void WriteContent()
		{
			if (content == null)
			{
				return;
			}
			ContentStreams.PageContentWriter.WriteForms(content.GetObject());
			if (!content.IsModified)
			{
				return;
			}
			DictionaryObject resources = (DictionaryObject)(Resources ?? new DictionaryObject()).CreateCopy();
			dictionary.Set(CMapOperator.Resources, resources);
			byte[] data = ContentStreams.PageContentWriter.Write(content, resources);
			PdfStream stream = new PdfStream(ContentStreams.PageContentWriter.ToBuffer(data), new Filters.FilterEntry(Filters.FilterKind.FlateDecode));
			dictionary.Set(CMapOperator.Contents, new PdfReference(null, stream));
			content.IsModified = false;
		}

		private RenderContexts.RenderContext ReadContent()
		{
			MemoryStream content = new MemoryStream();
			PdfObject contents = dictionary.Get(CMapOperator.Contents);
			WidthArray streams = contents as WidthArray;
			for (int i = 0; i < (streams?.Count ?? 1); i++)
			{
				ChunkedBuffer data = ((streams == null ? contents : streams.Get(i)) as PdfStream)?.CreateStream();
				if (data != null)
				{
					data.WriteTo(content, 0, data.Length);
					// Streams are joined with whitespace, so no token runs on into the next stream.
					content.WriteByte(10);
				}
			}
			content.Position = 0;
			return ContentStream.Operators.ElementTreeBuilder.Interpret(content, new ResourceModels.ResourceDictionary(Resources ?? new DictionaryObject()), StructParents);
		}

		internal PdfObject GetInherited(CMapOperator key) => dictionary.GetInherited(key);

		private Rectangle2 GetBox(CMapOperator key, bool inherited)
		{
			WidthArray box = (inherited ? GetInherited(key) : dictionary.Get(key)) as WidthArray;
			return box != null && box.Count == 4 ? new Rectangle2(box) : null;
		}

		private void SetBox(CMapOperator key, Rectangle2 box)
		{
			dictionary.Set(key, box?.ToArray());
		}
	}
}
