/*
 * Gives each array one holder, kept in a weak table for as long as the array lives, so that a name
 * table built once can be cached on the holder and reused.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ArrayTypes;
using ObjectTypes;

namespace Documents
{
	/// <summary>
	/// A Differences array with the name table built from it; one holder per array.
	/// </summary>
	internal class DataHost
	{
		/// <summary>
		/// The table keys arrays by reference and does not keep an array alive.
		/// </summary>
		private static readonly ConditionalWeakTable<WidthArray, DataHost> hosts = new ConditionalWeakTable<WidthArray, DataHost>();

		private readonly WidthArray items;

		private object cachedNameTable;

		private DataHost(WidthArray items)
		{
			this.items = items;
		}

		/// <summary>
		/// GetValue creates a holder only for an array not seen before, so repeated calls return
		/// the same holder.
		/// </summary>
		public static DataHost GetOrCreate(WidthArray items) => hosts.GetValue(items, array => new DataHost(array));

		public IEnumerable<PdfObject> GetItems()
		{
			// Count is read on every step, so the iteration follows changes made to the array
			// while it is being enumerated.
			for (int i = 0; i < items.Count; i++)
			{
				yield return items.GetItem(i);
			}
		}

		public object GetCachedNameTable() => cachedNameTable;

		public void SetCachedNameTable(object table) => cachedNameTable = table;
	}
}
