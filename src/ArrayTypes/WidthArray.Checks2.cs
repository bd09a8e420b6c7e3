using System.Collections.Generic;
using ObjectTypes;

namespace ArrayTypes
{
	internal partial class WidthArray
	{
		/// <summary>
		/// The items as stored (references unresolved).
		/// </summary>
		public IEnumerator<PdfObject> MtOz80h0LI() => GetEnumerator();
	}
}
