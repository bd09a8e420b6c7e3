namespace ErrorKinds
{
    /// <summary>
    /// A rectangle by two corners (x1, y1) and (x2, y2), as a PDF array holds them; Width and
    /// Height are negative when the corners come in reverse order.
    /// </summary>
    internal class Rectangle2
    {
        private readonly double left;
        private readonly double top;
        private readonly double right;
        private readonly double bottom;

        public Rectangle2(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public double Width => right - left;

        public double Height => bottom - top;

        public double GetLeft() => left;

        public double GetTop() => top;

        public double GetRight() => right;

        public double GetBottom() => bottom;

        /// <summary>
        /// The common part of two normalized rectangles, or null when they do not overlap.
        /// </summary>
        public Rectangle2 Intersect(Rectangle2 other)
        {
            double l = System.Math.Max(left, other.left);
            double t = System.Math.Max(top, other.top);
            double r = System.Math.Min(right, other.right);
            double b = System.Math.Min(bottom, other.bottom);
            return l <= r && t <= b ? new Rectangle2(l, t, r, b) : null;
        }

        public Rectangle2 Union(Rectangle2 other)
        {
            return new Rectangle2(System.Math.Min(left, other.left), System.Math.Min(top, other.top), System.Math.Max(right, other.right), System.Math.Max(bottom, other.bottom));
        }
    }
}
