/*
 * Extension methods on Rectangle2 for its lower-left corner, the overlap of two rectangles and the
 * box around both. All of them work in y-up PDF space, where bottom is the smaller y.
 */
using ErrorKinds;

namespace Geometry
{
    internal static class RectangleBounds
    {
        /// <summary>
        /// X and Y together give the lower-left corner: the left edge and the bottom edge.
        /// </summary>
        public static double GetX(this Rectangle2 rect) => rect.GetLeft();

        public static double GetY(this Rectangle2 rect) => rect.GetBottom();

        /// <summary>
        /// The common part of two normalized rectangles, or null when they do not overlap.
        /// </summary>
        public static Rectangle2 Intersect(this Rectangle2 first, Rectangle2 second)
        {
            double left = System.Math.Max(first.GetLeft(), second.GetLeft());
            double bottom = System.Math.Max(first.GetBottom(), second.GetBottom());
            double right = System.Math.Min(first.GetRight(), second.GetRight());
            double top = System.Math.Min(first.GetTop(), second.GetTop());
            // Touching edges still count as overlap: [0,0,10,10] and [10,5,20,20] give left 10,
            // bottom 5, right 10, top 10, a zero-width rectangle rather than null.
            return left <= right && bottom <= top ? new Rectangle2(left, bottom, right, top) : null;
        }

        public static Rectangle2 Union(this Rectangle2 first, Rectangle2 second)
        {
            // Covers both even when they are apart, so [0,0,1,1] and [5,5,6,6] give [0,0,6,6].
            return new Rectangle2(System.Math.Min(first.GetLeft(), second.GetLeft()), System.Math.Min(first.GetBottom(), second.GetBottom()), System.Math.Max(first.GetRight(), second.GetRight()), System.Math.Max(first.GetTop(), second.GetTop()));
        }
    }
}
