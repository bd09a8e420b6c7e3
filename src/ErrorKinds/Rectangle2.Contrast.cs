/*
 * Centre point and overlap test; Intersects holds whenever Intersect gives a rectangle.
 */
using Geometry;

namespace ErrorKinds
{
	internal partial class Rectangle2
	{
		public Point2D Center => new Point2D((left + right) / 2, (bottom + top) / 2);

		public bool Intersects(Rectangle2 other) => this.Intersect(other) != null;
	}
}
