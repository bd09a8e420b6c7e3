using Vk5APtzjDgRPwlO5CHL = ArrayTypes;

namespace Handlers
{
    /// <summary>
    /// Callback that receives an array together with an index into it.
    /// </summary>
    internal delegate void ArrayIndexCallback(Vk5APtzjDgRPwlO5CHL.WidthArray array, int index);
}
