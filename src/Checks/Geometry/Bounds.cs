/*
 * Mutable rectangle of four float edges, given to the constructor in left, top, right, bottom
 * order.
 */
namespace Checks.Geometry
{
	internal struct Bounds
	{
		public float Left;
		public float Top;
		public float Right;
		public float Bottom;

		public Bounds(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}
}
