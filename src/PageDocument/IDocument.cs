using System;
using System.Collections.Generic;
using DictionaryTypes;

namespace PageDocument
{
	/// <summary>
	/// The native document: its catalog and what the catalog holds.
	/// </summary>
	internal interface IDocument : IDisposable
	{
		DictionaryObject GetTrailer();

		/// <summary>
		/// The reader of the file read; null for a document made in memory.
		/// </summary>
		PdfParsing.PdfCrossReferenceReader GetReader();

		DictionaryObject GetCatalog();

		PdfVersions.PdfVersion Version { get; set; }

		/// <summary>
		/// The pages in page-tree order; adding or removing one changes the page tree.
		/// </summary>
		IList<KeyTypes.KeyValue> Pages { get; }

		KeyTypes.KeyValue GetPage(DictionaryObject pageDictionary);

		ContentRoots.PageContent GetStructureRoot();

		StructureTrees.IStructureTree GetStructTreeRoot();

		StructureTrees.IStructureTree GetStructureTree();

		void SetStructureRoot(ContentRoots.PageContent root);

		MarkInfos.MarkInfoFactory MarkInfo { get; set; }

		ViewerPreferenceDictionaries.ViewerPreferencesDictionary ViewerPreferences { get; }

		XmpMetadata.DocumentMetadata Metadata { get; }

		DocumentInformation.DocumentInfo Info { get; }

		MenuDefinitions.MenuDefinition Outlines { get; set; }

		AcroForms.AcroFormDictionary AcroForm { get; }

		string Lang { get; set; }
	}
}
