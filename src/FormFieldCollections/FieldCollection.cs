using System.Collections;
using System.Collections.Generic;
using ArrayTypes;
using DictionaryTypes;
using FormFields;
using KeyModels;

namespace FormFieldCollections
{
	/// <summary>
	/// Fields listed by an array: the AcroForm's Fields, or the kids of a field.
	/// </summary>
	internal class FieldCollection : IEnumerable<FormField>
	{
		private readonly List<FormField> fields = new List<FormField>();

		/// <summary>
		/// With onlyNamed set, entries without a partial name (widgets) are left out.
		/// </summary>
		public FieldCollection(WidthArray array, bool onlyNamed)
		{
			for (int i = 0; array != null && i < array.Count; i++)
			{
				DictionaryObject field = array.GetDictionary(i);
				if (field != null && (!onlyNamed || field.ContainsKey(CMapOperator.T)))
				{
					fields.Add(new FormField(field));
				}
			}
		}

		public int Count => fields.Count;

		public FormField Get(int index) => fields[index];

		public IEnumerator<FormField> GetEnumerator() => fields.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
