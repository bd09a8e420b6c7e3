/*
 * Two unsigned 16-bit coordinates, each 0 to 65535, held in mutable fields.
 */
namespace Geometry
{
	internal struct Point2
	{
		public ushort X;

		public ushort Y;
	}
}
