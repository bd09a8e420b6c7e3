/*
 * Keys() gives a snapshot of the keys, in insertion order.
 */
using System.Collections.Generic;
using KeyModels;

namespace DictionaryTypes
{
	internal partial class DictionaryObject
	{
		public IEnumerable<CMapOperator> Keys() => GetKeys();
	}
}
