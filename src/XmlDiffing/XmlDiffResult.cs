using System.Collections.Generic;

namespace XmlDiffing
{
    /// <summary>
    /// One difference: the kind of the compared objects, both sides and the message.
    /// </summary>
    internal class XmlDifference
    {
        public XmlDifference(DomNodeKinds.DomNodeKind kind, object x, object y, string message)
        {
            Kind = kind;
            X = x;
            Y = y;
            Message = message;
        }

        public DomNodeKinds.DomNodeKind Kind { get; }

        public object X { get; }

        public object Y { get; }

        public string Message { get; }
    }

    /// <summary>
    /// The differences of one comparison in the order they were found; none means equal.
    /// </summary>
    internal class XmlDiffResult
    {
        private readonly List<XmlDifference> _differences = new List<XmlDifference>();

        public IReadOnlyList<XmlDifference> Differences => _differences;

        public bool IsDifferent()
        {
            return _differences.Count > 0;
        }

        public void AddDifference(DomNodeKinds.DomNodeKind type, object x, object y, string message)
        {
            _differences.Add(new XmlDifference(type, x, y, message));
        }

        public void AddDifferences(IEnumerable<XmlDifference> differences)
        {
            _differences.AddRange(differences);
        }
    }
}
