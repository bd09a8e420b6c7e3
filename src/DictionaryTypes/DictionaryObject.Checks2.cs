using KeyModels;
using ObjectTypes;

namespace DictionaryTypes
{
	internal partial class DictionaryObject
	{
		public PdfObject GOAomPuJoM1(CMapOperator key) => GetRaw(key);
	}
}
