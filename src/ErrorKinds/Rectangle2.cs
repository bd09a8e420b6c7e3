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

		public double Width => right - left;

		public double Height => top - bottom;

		public double GetLeft() => left;

		public double GetBottom() => bottom;

		public double GetRight() => right;

		public double GetTop() => top;
	}
}
