using System;
using System.Text;
using ArrayTypes;
using KeyModels;

namespace PdfDocuments
{
	/// <summary>
	/// Reads the document information, language and identifier of a native document for its
	/// wrapper.
	/// </summary>
	internal class DocumentInfoHelper
	{
		public static string GetTitle(PageDocument.IDocument document) => document.Info?.Title;

		public static string GetAuthor(PageDocument.IDocument document) => document.Info?.Author;

		public static string GetSubject(PageDocument.IDocument document) => document.Info?.Subject;

		public static string GetKeywords(PageDocument.IDocument document) => document.Info?.Keywords;

		public static string GetCreator(PageDocument.IDocument document) => document.Info?.Creator;

		public static string GetProducer(PageDocument.IDocument document) => document.Info?.Producer;

		public static DateTimeOffset? GetCreationDate(PageDocument.IDocument document) => document.Info?.CreationDate;

		public static DateTimeOffset? GetModificationDate(PageDocument.IDocument document) => document.Info?.ModDate;

		public string GetLanguage(PageDocument.IDocument document) => document.Lang;

		/// <summary>
		/// The first part of the trailer's ID as hexadecimal digits; null when the file has none.
		/// </summary>
		public string GetIdentifier(PageDocument.IDocument document)
		{
			WidthArray id = document.GetTrailer().LookupArray(CMapOperator.ID);
			if (id == null || id.Count == 0 || !id.Get(0).IsString())
			{
				return null;
			}
			StringBuilder text = new StringBuilder();
			foreach (byte b in id.Get(0).AsString().GetBytes())
			{
				text.Append(b.ToString("X2"));
			}
			return text.ToString();
		}
	}
}
