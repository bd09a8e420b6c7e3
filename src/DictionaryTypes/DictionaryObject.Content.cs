/*
 * Adds a resolving GetObject and Clear, which removes the entries one key at a time.
 */
using KeyModels;
using ObjectTypes;

namespace DictionaryTypes
{
	internal partial class DictionaryObject
	{
		public PdfObject GetObject(CMapOperator key) => Get(key);

		/// <summary>
		/// Removes every entry.
		/// </summary>
		public void Clear()
		{
			// GetKeys returns a copy, so removing entries inside this loop does not disturb the
			// iteration.
			foreach (CMapOperator key in GetKeys())
				Remove(key);
		}
	}
}
