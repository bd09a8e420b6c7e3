/*
 * Names the ways line segments meet at a corner: miter, round or bevel.
 */
namespace LineStyles
{
    internal enum LineJoinStyle
    {
        Miter,
        Round,
        Bevel
    }
}
