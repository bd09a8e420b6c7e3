namespace Buffers
{
    /// <summary>
    /// Count is a ushort, so it can never exceed 65535. Nothing in this struct keeps it equal to
    /// Values.Length, so the two can differ.
    /// </summary>
    internal struct ShortBuffer
    {
        public ushort Count;
        public ushort[] Values;
    }
}
