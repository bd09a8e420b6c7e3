using ArrayTypes;

namespace ErrorKinds
{
	/// <summary>
	/// A rectangle given by its lower-left and upper-right corners, as a PDF rectangle is.
	/// </summary>
	internal class Rectangle2
	{
		private readonly double left;

		private readonly double bottom;

		private readonly double right;

		private readonly double top;

		public Rectangle2(double left, double bottom, double right, double top)
		{
			this.left = left;
			this.bottom = bottom;
			this.right = right;
			this.top = top;
		}

		/// <summary>
		/// A PDF rectangle array, whose corners may come in either order.
		/// </summary>
		public Rectangle2(WidthArray array)
			: this(System.Math.Min(array.Get(0).AsNumber().ToDouble(), array.Get(2).AsNumber().ToDouble()), System.Math.Min(array.Get(1).AsNumber().ToDouble(), array.Get(3).AsNumber().ToDouble()),
				System.Math.Max(array.Get(0).AsNumber().ToDouble(), array.Get(2).AsNumber().ToDouble()), System.Math.Max(array.Get(1).AsNumber().ToDouble(), array.Get(3).AsNumber().ToDouble()))
		{
		}

		public double Width => right - left;

		public double Height => top - bottom;

		public double GetLeft() => left;

		public double GetBottom() => bottom;

		public double GetRight() => right;

		public double GetTop() => top;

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
