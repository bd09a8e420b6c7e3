using KeyModels;
using ObjectTypes;

namespace DictionaryTypes
{
	internal partial class DictionaryObject
	{
		public PdfObject GetObject(CMapOperator key) => Get(key);

		public void RI3omF5qTLL(CMapOperator key, PdfObject value) => Add(key, value);

		/// <summary>
		/// Removes every entry.
		/// </summary>
		public void Clear()
		{
			foreach (CMapOperator key in GetKeys())
				Remove(key);
		}
	}
}
