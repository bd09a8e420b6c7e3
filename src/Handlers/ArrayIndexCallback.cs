
/*
 * A callback given an array and one index into it, returning nothing.
 */
namespace Handlers
{
    internal delegate void ArrayIndexCallback(ArrayTypes.WidthArray array, int index);
}
