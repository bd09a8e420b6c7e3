using System.Collections.Generic;
using ObjectTypes;

namespace ArrayTypes
{
	internal partial class WidthArray
	{
		/// <summary>
		/// The items as stored (references unresolved).
		/// </summary>
	}
}
