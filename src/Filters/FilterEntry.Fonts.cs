using KeyModels;

namespace Filters
{
	internal partial class FilterEntry
	{
		public FilterEntry (FilterKind a) : this(new FilterNames.vsAFVWoug65R9cbdPNbN(CMapOperator.FlateDecode), null)
		{
		}
	}
}
