using DictionaryTypes;
using KeyModels;

namespace AcroForms
{
	/// <summary>
	/// The interactive form of the catalog (AcroForm).
	/// </summary>
	internal class AcroFormDictionary
	{
		private readonly DictionaryObject dictionary;

		public AcroFormDictionary(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		/// <summary>
		/// The root fields.
		/// </summary>
		public FormFieldCollections.FieldCollection Fields => new FormFieldCollections.FieldCollection(dictionary.LookupArray(CMapOperator.Fields), false);
	}
}
