/*
 * Opens a PDF from a stream, or builds a minimal new document, and exposes the catalog and the
 * trailer entries as wrappers that are created on each access. Opening reads the trailer, the Root
 * catalog and the header version, then flattens the page tree into PageList. A new document builds
 * a catalog, an empty page tree and an info dictionary, each tied to a PdfReference and later
 * referred to through its Parent. Each change to PageList rewrites the Pages root as one flat
 * level, and Dispose releases the file and any owned stream.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using KeyTypes;
using ObjectTypes;
using PdfStreams;
using PdfIntegers;
using PdfReferences;

namespace Documents
{
	/// <summary>
	/// The native document: an opened file's objects, or new ones, reached from the trailer and
	/// the catalog.
	/// </summary>
	internal class DocumentModel : PageDocument.IDocument
	{
		/// <summary>
		/// Null for a new document, which is why GetReader and Dispose use ?. on it.
		/// </summary>
		private readonly PdfFiles.PdfDocument file;

		/// <summary>
		/// Holds the stream only when ownsStream was true, so Dispose never closes a stream the
		/// caller kept.
		/// </summary>
		private readonly Stream ownedStream;

		private readonly DictionaryObject trailer;

		private readonly DictionaryObject catalog;

		private readonly PageList pages;

		/// <summary>
		/// Filled on the first GetStructureRoot call and replaced by SetStructureRoot.
		/// </summary>
		private ContentRoots.PageContent structureRoot;

		private PdfVersions.PdfVersion headerVersion;

		private object cachedObject;

		/// <summary>
		/// Reads the file; the stream must stay open while the document is used and is disposed
		/// with it when owned.
		/// </summary>
		protected DocumentModel(Stream stream, bool ownsStream)
		{
			ownedStream = ownsStream ? stream : null;
			file = new PdfFiles.PdfDocument(stream);
			trailer = file.GetTrailer();
			// The catalog is needed before the page tree can be read, so this order is required.
			catalog = trailer.LookupDictionary(CMapOperator.Root);
			(int Major, int Minor) version = file.GetReader().GetVersion();
			headerVersion = new PdfVersions.PdfVersion(version.Major, version.Minor);
			pages = new PageList(this);
			// A missing Pages entry gives null, which Read treats as a document with no pages.
			pages.Read(catalog.LookupDictionary(CMapOperator.Pages), 0);
		}

		/// <summary>
		/// A new document of version 1.7 with an empty page tree and an empty information
		/// dictionary.
		/// </summary>
		protected DocumentModel()
		{
			catalog = new DictionaryObject();
			// The reference object is not stored; later code reaches it by reading catalog.Parent.
			new PdfReference(null, catalog);
			catalog.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.Catalog));
			DictionaryObject pageTree = new DictionaryObject();
			new PdfReference(null, pageTree);
			pageTree.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.Pages));
			pageTree.Set(CMapOperator.Kids, new WidthArray());
			pageTree.Set(CMapOperator.Count, new PdfInteger(0));
			// Pages is stored as the page tree's Parent, the reference created just above, so the
			// entry is indirect.
			catalog.Set(CMapOperator.Pages, pageTree.Parent);
			trailer = new DictionaryObject();
			trailer.Set(CMapOperator.Root, catalog.Parent);
			DictionaryObject info = new DictionaryObject();
			new PdfReference(null, info);
			trailer.Set(CMapOperator.Info, info.Parent);
			headerVersion = new PdfVersions.PdfVersion(1, 7);
			// The page list starts empty and matches the new tree, whose Kids is empty and whose
			// Count is 0.
			pages = new PageList(this);
		}

		public DictionaryObject GetTrailer() => trailer;

		public PdfParsing.PdfCrossReferenceReader GetReader() => file?.GetReader();

		public DictionaryObject GetCatalog() => catalog;

		/// <summary>
		/// The later of the header version and the catalog's Version; setting it sets the header
		/// version and removes the catalog's.
		/// </summary>
		public PdfVersions.PdfVersion Version
		{
			get
			{
				PdfVersions.PdfVersion catalogVersion = PdfVersions.PdfVersion.Parse(catalog.LookupName(CMapOperator.Version)?.Name);
				// With header 1.4 and catalog 1.7 this returns 1.7; with catalog 1.3 it returns
				// 1.4, because only a strictly later catalog version wins.
				return catalogVersion != null && catalogVersion.CompareTo(headerVersion) > 0 ? catalogVersion : headerVersion;
			}
			set
			{
				headerVersion = value;
				// Removing the catalog entry makes the getter return exactly the value set, even
				// one lower than the old catalog version.
				catalog.Set(CMapOperator.Version, null);
			}
		}

		public IList<KeyValue> Pages => pages;

		public KeyValue GetPage(DictionaryObject pageDictionary)
		{
			// A linear scan that returns the first page whose dictionary compares equal with ==,
			// or null.
			foreach (KeyValue page in pages)
			{
				if (page.GetDictionary() == pageDictionary)
				{
					return page;
				}
			}
			return null;
		}

		public ContentRoots.PageContent GetStructureRoot()
		{
			if (structureRoot == null)
			{
				DictionaryObject root = catalog.LookupDictionary(CMapOperator.StructTreeRoot);
				// A catalog without StructTreeRoot leaves the cache null, so the lookup is
				// repeated on the next call.
				if (root != null)
				{
					structureRoot = new ContentRoots.PageContent(root, this);
				}
			}
			return structureRoot;
		}

		public StructureTrees.IStructureTree GetStructureTree() => GetStructureRoot();

		public StructureTrees.IStructureTree GetStructTreeRoot() => GetStructureRoot();

		public void SetStructureRoot(ContentRoots.PageContent root)
		{
			structureRoot = root;
			// Stores the reference when the dictionary's Parent is a PdfReference, otherwise the
			// dictionary itself; null removes the entry.
			catalog.Set(CMapOperator.StructTreeRoot, root == null ? null : root.GetDictionary().Parent as PdfReference ?? (PdfObject)root.GetDictionary());
		}

		public MarkInfos.MarkInfoFactory MarkInfo
		{
			get
			{
				DictionaryObject markInfo = catalog.LookupDictionary(CMapOperator.MarkInfo);
				return markInfo == null ? null : new MarkInfos.MarkInfoFactory(markInfo);
			}
			// A null value removes MarkInfo, because Set treats null as a removal.
			set { catalog.Set(CMapOperator.MarkInfo, value?.GetDictionary()); }
		}

		public ViewerPreferenceDictionaries.ViewerPreferencesDictionary ViewerPreferences
		{
			get
			{
				DictionaryObject preferences = catalog.LookupDictionary(CMapOperator.ViewerPreferences);
				return preferences == null ? null : new ViewerPreferenceDictionaries.ViewerPreferencesDictionary(preferences);
			}
		}

		public XmpMetadata.DocumentMetadata Metadata
		{
			get
			{
				PdfStream metadata = catalog.Get(CMapOperator.Metadata) as PdfStream;
				return metadata == null ? null : new XmpMetadata.DocumentMetadata(metadata);
			}
		}

		/// <summary>
		/// The information dictionary, or null when the document has none.
		/// </summary>
		public DocumentInformation.DocumentInfo Info
		{
			get
			{
				DictionaryObject info = trailer.LookupDictionary(CMapOperator.Info);
				// Null when the trailer has no Info; a new document always has one.
				return info == null ? null : new DocumentInformation.DocumentInfo(info);
			}
		}

		public MenuDefinitions.MenuDefinition Outlines
		{
			get
			{
				DictionaryObject outlines = catalog.LookupDictionary(CMapOperator.Outlines);
				return outlines == null ? null : new MenuDefinitions.MenuDefinition(outlines);
			}
			set { catalog.Set(CMapOperator.Outlines, value == null ? null : value.GetDictionary().Parent as PdfReference ?? (PdfObject)value.GetDictionary()); }
		}

		public AcroForms.AcroFormDictionary AcroForm
		{
			get
			{
				DictionaryObject acroForm = catalog.LookupDictionary(CMapOperator.AcroForm);
				return acroForm == null ? null : new AcroForms.AcroFormDictionary(acroForm);
			}
		}

		public string Lang
		{
			get
			{
				PdfStrings.PdfNameObject lang = catalog.LookupString(CMapOperator.Lang);
				return lang == null ? null : Evaluation.Evaluator.Decode(lang.GetBytes());
			}
			// Written with ASCII bytes, so any character outside ASCII is replaced by '?'.
			set { catalog.Set(CMapOperator.Lang, value == null ? null : new Document.Strings.BinaryOperand(System.Text.Encoding.ASCII.GetBytes(value))); }
		}

		/// <summary>
		/// One object kept for the document by whoever needs it, such as its page-label formatter.
		/// </summary>
		public object GetCachedObject() => cachedObject;

		public void SetCachedObject(object value)
		{
			cachedObject = value;
		}

		public void Dispose()
		{
			// The file is disposed before the stream it reads from.
			file?.Dispose();
			ownedStream?.Dispose();
		}

		/// <summary>
		/// The pages in page-tree order. Reading walks the tree; a change writes the tree again as
		/// one level under its root.
		/// </summary>
		private class PageList : Collection<KeyValue>
		{
			private readonly DocumentModel document;

			public PageList(DocumentModel document)
			{
				this.document = document;
			}

			internal void Read(DictionaryObject node, int depth)
			{
				// A page tree that loops back on itself is read no deeper than 64 levels.
				if (node == null || depth > 64)
				{
					return;
				}
				// A node counts as a page when its Type is Page or when it has no Kids, so an
				// intermediate node without Kids is added as a page.
				if (node.LookupName(CMapOperator.Type)?.Symbol == CMapOperator.Page || !node.ContainsKey(CMapOperator.Kids))
				{
					Items.Add(new KeyValue(node) { Document = document });
					return;
				}
				WidthArray kids = node.LookupArray(CMapOperator.Kids);
				// When Kids is not an array nothing is added, and a kid that gives null is skipped
				// by Read's null check.
				for (int i = 0; kids != null && i < kids.Count; i++)
				{
					Read(kids.GetDictionary(i), depth + 1);
				}
			}

			protected override void InsertItem(int index, KeyValue item)
			{
				base.InsertItem(index, item);
				item.Document = document;
				// The item must already be in the list when Write runs, because Write rebuilds
				// Kids from the list's current contents.
				Write();
			}

			protected override void RemoveItem(int index)
			{
				// The outgoing page is detached before removal, while it can still be reached by
				// index.
				this[index].Document = null;
				base.RemoveItem(index);
				Write();
			}

			protected override void SetItem(int index, KeyValue item)
			{
				this[index].Document = null;
				base.SetItem(index, item);
				item.Document = document;
				Write();
			}

			protected override void ClearItems()
			{
				foreach (KeyValue page in this)
				{
					page.Document = null;
				}
				base.ClearItems();
				Write();
			}

			private void Write()
			{
				DictionaryObject root = document.catalog.LookupDictionary(CMapOperator.Pages);
				PdfObject rootObject = root.Parent as PdfReference ?? (PdfObject)root;
				WidthArray kids = new WidthArray();
				foreach (KeyValue page in this)
				{
					DictionaryObject pageDictionary = page.GetDictionary();
					// Inheritable entries of the old tree go onto the page before it leaves it.
					foreach (CMapOperator key in new[] { CMapOperator.Resources, CMapOperator.MediaBox, CMapOperator.CropBox, CMapOperator.Rotate })
					{
						// Must run before Parent is overwritten below; after that, inheritance
						// would look only at the root, and values from intermediate nodes would be
						// lost.
						if (!pageDictionary.ContainsKey(key) && page.GetInherited(key) != null)
						{
							pageDictionary.Set(key, page.GetInherited(key));
						}
					}
					pageDictionary.Set(CMapOperator.Parent, rootObject);
					kids.Add(pageDictionary.Parent as PdfReference ?? (PdfObject)pageDictionary);
				}
				root.Set(CMapOperator.Kids, kids);
				// Three pages give a Kids array of three entries and a Count of 3, because every
				// page is now a direct child of the root.
				root.Set(CMapOperator.Count, new PdfInteger(Count));
			}
		}
	}
}
