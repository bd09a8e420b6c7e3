using System;

namespace Comparers
{
    internal static class DoubleComparer
    {
        /// <summary>
        /// Values closer than a millionth of a unit count as equal.
        /// </summary>
        public static bool AreEqual(double first, double second) => Math.Abs(first - second) < 1e-6;
    }
}
