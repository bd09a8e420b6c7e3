/*
 * Builds a FlateDecode FilterEntry whatever FilterKind is passed, with a null second argument.
 */
using KeyModels;

namespace Filters
{
	internal partial class FilterEntry
	{
		public FilterEntry (FilterKind a) : this(new FilterNames.FilterName(CMapOperator.FlateDecode), null)
		{
		}
	}
}
