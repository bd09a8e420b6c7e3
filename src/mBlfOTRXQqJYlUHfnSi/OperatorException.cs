using System;

namespace mBlfOTRXQqJYlUHfnSi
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
