/*
 * Holds an array of ushort codes and an array of points.
 */
namespace Records
{
    internal struct FontTableEntry
    {
        public ushort[] Codes;
        public Geometry.Point2[] Entries;
    }
}
