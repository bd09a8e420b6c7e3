using ErrorKinds;

namespace Checks
{
    /// <summary>
    /// The checks ask whether two boxes meet: Intersect as a yes or no.
    /// </summary>
    internal static class RectangleOverlap
    {
        public static bool Intersect(this Rectangle2 first, Rectangle2 second) => global::Geometry.RectangleBounds.Intersect(first, second) != null;
    }
}
