using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace FormFields
{
	/// <summary>
	/// The field types, by the name FT gives.
	/// </summary>
	internal enum FormFieldType
	{
		Btn,
		Tx,
		Ch,
		Sig
	}

	/// <summary>
	/// A field of the interactive form: its names, type and value, inherited along its parents
	/// where it gives none, and its kids.
	/// </summary>
	internal partial class FormField
	{
		private readonly DictionaryObject dictionary;

		public FormField(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		public DictionaryObject GetIdentity() => dictionary;

		public FormModels.FormFieldElement Parent
		{
			get
			{
				DictionaryObject parent = dictionary.LookupDictionary(CMapOperator.Parent);
				return parent == null ? null : new FormModels.FormFieldElement(parent);
			}
		}

		/// <summary>
		/// The partial name (T); null when absent.
		/// </summary>
		public string T => GetText(CMapOperator.T);

		/// <summary>
		/// The alternate name (TU), for users and assistive technology; null when absent.
		/// </summary>
		public string TU => GetText(CMapOperator.TU);

		/// <summary>
		/// The type FT gives, here or inherited; null when no field of the chain gives a known one.
		/// </summary>
		public FormFieldType? GetFieldType()
		{
			FormFieldType type;
			string name = (GetInherited(CMapOperator.FT) as Document.Names.NameObject)?.Name;
			return name != null && System.Enum.TryParse(name, false, out type) ? type : (FormFieldType?)null;
		}

		public FormModels.FormFieldElement GetElement() => new FormModels.FormFieldElement(dictionary);

		/// <summary>
		/// The value V, here or inherited; null when none gives one.
		/// </summary>
		public PdfObject Value => GetInherited(CMapOperator.V);

		/// <summary>
		/// The kids that are fields (they have a partial name); null when it has none, as with a
		/// terminal field whose kids are its widgets.
		/// </summary>
		public FormFieldCollections.FieldCollection Kids
		{
			get
			{
				FormFieldCollections.FieldCollection kids = new FormFieldCollections.FieldCollection(dictionary.LookupArray(CMapOperator.Kids), true);
				return kids.Count == 0 ? null : kids;
			}
		}

		/// <summary>
		/// A terminal field: one with no fields among its kids, which holds the value.
		/// </summary>
		public bool HasValue() => Kids == null;

		protected PdfObject GetInherited(CMapOperator key) => dictionary.GetInherited(key);

		private string GetText(CMapOperator key)
		{
			PdfStrings.PdfNameObject text = dictionary.LookupString(key);
			return text == null ? null : Evaluation.Evaluator.Decode(text.GetBytes());
		}
	}
}
