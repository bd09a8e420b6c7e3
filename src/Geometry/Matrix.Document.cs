namespace Geometry
{
    internal partial class Matrix
    {
        /// <summary>
        /// The identity, to be set entry by entry.
        /// </summary>
        public Matrix() : this(1d, 0d, 0d, 1d, 0d, 0d)
        {
        }
    }
}
