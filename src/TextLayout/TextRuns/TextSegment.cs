namespace TextLayout.TextRuns
{
    /// <summary>
    /// One string of a TJ array with the adjustment (thousandths of text space) written before it.
    /// </summary>
    internal class TextSegment
    {
        private readonly byte[] bytes;
        private readonly double adjustment;

        public TextSegment(byte[] bytes, double adjustment)
        {
            this.bytes = bytes;
            this.adjustment = adjustment;
        }

        public byte[] GetBytes() => bytes;

        public double GetAdjustment() => adjustment;
    }
}
