using ArrayTypes;

namespace ErrorKinds
{
	/// <summary>
	/// A rectangle in user space, given by its lower-left and upper-right corners; a PDF rectangle
	/// array may list the corners in either order, so they are put in order.
	/// </summary>
	internal class Rectangle2
	{
		private readonly double left;

		private readonly double bottom;

		private readonly double right;

		private readonly double top;

		public Rectangle2(double left, double bottom, double right, double top)
		{
			this.left = System.Math.Min(left, right);
			this.bottom = System.Math.Min(bottom, top);
			this.right = System.Math.Max(left, right);
			this.top = System.Math.Max(bottom, top);
		}

		public Rectangle2(WidthArray array)
			: this(array.Get(0).AsNumber().ToDouble(), array.Get(1).AsNumber().ToDouble(), array.Get(2).AsNumber().ToDouble(), array.Get(3).AsNumber().ToDouble())
		{
		}

		public double GetLeft() => left;

		public double GetBottom() => bottom;

		public double GetRight() => right;

		public double GetTop() => top;

		public double Width => right - left;

		public double Height => top - bottom;

		public WidthArray ToArray()
		{
			WidthArray array = new WidthArray();
			array.Add(new Asn1Values.RealValue(left));
			array.Add(new Asn1Values.RealValue(bottom));
			array.Add(new Asn1Values.RealValue(right));
			array.Add(new Asn1Values.RealValue(top));
			return array;
		}
	}
}
