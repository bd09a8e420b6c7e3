using DictionaryTypes;
using KeyModels;

namespace AnnotationModels
{
	/// <summary>
	/// A link annotation with the action it performs.
	/// </summary>
	internal class LinkElement : AnnotationDictionaries.AnnotationDictionary
	{
		public LinkElement(DictionaryObject dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// The action A gives; null when the link has none (it goes to its Dest instead).
		/// </summary>
		public Actions.PdfAction Action => Actions.PdfAction.FromDictionary(GetDictionary().LookupDictionary(CMapOperator.A));
	}
}
