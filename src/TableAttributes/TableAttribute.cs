using System.Collections.Generic;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;

namespace TableAttributes
{
	/// <summary>
	/// Which cells a header cell heads.
	/// </summary>
	internal enum TableScope
	{
		Row,
		Column,
		Both,
		NO_SCOPE,
		// The structure view's names for the last two, in the same order.
		RowGroup = Both,
		ColumnGroup = NO_SCOPE
	}

	/// <summary>
	/// The Table attribute object of a structure element.
	/// </summary>
	internal partial class TableAttribute
	{
		private readonly DictionaryObject dictionary;

		public TableAttribute(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public int? RowSpan => dictionary.GetInteger(CMapOperator.RowSpan)?.GetValue();

		public int? ColSpan => dictionary.GetInteger(CMapOperator.ColSpan)?.GetValue();

		/// <summary>
		/// The IDs of the header cells the cell names; null when it names none.
		/// </summary>
		public byte[][] Headers
		{
			get
			{
				WidthArray headers = dictionary.LookupArray(CMapOperator.Headers);
				if (headers == null)
				{
					return null;
				}
				List<byte[]> ids = new List<byte[]>();
				for (int i = 0; i < headers.Count; i++)
				{
					if (headers.Get(i) != null && headers.Get(i).IsString())
					{
						ids.Add(headers.Get(i).AsString().GetBytes());
					}
				}
				return ids.ToArray();
			}
		}

		public TableScope? Scope
		{
			get
			{
				TableScope scope;
				string name = dictionary.LookupName(CMapOperator.Scope)?.Name;
				return name != null && System.Enum.TryParse(name, false, out scope) ? scope : (TableScope?)null;
			}
		}
	}
}
