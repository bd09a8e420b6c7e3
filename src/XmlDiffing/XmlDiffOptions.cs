namespace XmlDiffing
{
    /// <summary>
    /// How XmlDiffer compares: with whitespace ignored, node text and attribute values are
    /// compared with every whitespace character removed.
    /// </summary>
    internal class XmlDiffOptions
    {
        private readonly bool _ignoreWhiteSpace;

        public XmlDiffOptions(bool ignoreWhiteSpace)
        {
            _ignoreWhiteSpace = ignoreWhiteSpace;
        }

        public bool IgnoreWhiteSpace()
        {
            return _ignoreWhiteSpace;
        }
    }
}
