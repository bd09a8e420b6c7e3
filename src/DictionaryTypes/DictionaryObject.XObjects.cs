/*
 * GetEntries returns the dictionary itself; Find returns an entry as stored, without resolving it.
 */
using KeyModels;
using ObjectTypes;

namespace DictionaryTypes
{
	internal partial class DictionaryObject
	{
		public DictionaryObject GetEntries() => this;

		public PdfObject Find(CMapOperator key) => GetRaw(key);
	}
}
