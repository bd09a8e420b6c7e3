using KeyModels;

namespace Filters
{
	internal partial class FilterEntry
	{
		public FilterEntry (FilterKind a) : this(new pb60Rroub40V0WXJkFDo.vsAFVWoug65R9cbdPNbN(CMapOperator.FlateDecode), null)
		{
		}
	}
}
