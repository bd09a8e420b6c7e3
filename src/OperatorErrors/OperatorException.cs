using System;

namespace OperatorErrors
{
    /// <summary>
    /// A content-stream operator that is unknown, out of place, or has the wrong operands.
    /// </summary>
    internal class OperatorException : Exception
    {
        public OperatorException(string message) : base(message)
        {
        }
    }
}
