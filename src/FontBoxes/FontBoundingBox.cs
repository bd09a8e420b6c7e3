using ArrayTypes;
using ObjectTypes;

namespace FontBoxes
{
	/// <summary>
	/// A font's FontBBox array: lower-left x and y, then upper-right x and y, in glyph units.
	/// </summary>
	internal class FontBoundingBox
	{
		private readonly WidthArray array;

		private FontBoundingBox(WidthArray array)
		{
			this.array = array;
		}

		/// <summary>
		/// A missing entry or an array of fewer than four items gives null.
		/// </summary>
		public static FontBoundingBox CreateFromPOS(WidthArray array)
		{
			return array == null || array.Count < 4 ? null : new FontBoundingBox(array);
		}

		public PdfObject GetLowerLeftX() => array.GetItem(0);

		public PdfObject GetLowerLeftY() => array.GetItem(1);

		public PdfObject GetUpperRightX() => array.GetItem(2);

		public PdfObject GetUpperRightY() => array.GetItem(3);

		public PdfObject GetLeft() => GetLowerLeftX();

		public PdfObject GetBottom() => GetLowerLeftY();

		public PdfObject GetRight() => GetUpperRightX();

		public PdfObject GetTop() => GetUpperRightY();
	}
}
