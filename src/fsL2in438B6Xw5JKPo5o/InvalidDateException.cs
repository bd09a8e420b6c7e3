using System;

namespace fsL2in438B6Xw5JKPo5o
{
    /// <summary>
    /// A well-formed date string whose date cannot exist or be represented; the message is the
    /// string.
    /// </summary>
    internal class InvalidDateException : FormatException
    {
        public InvalidDateException(string text) : base(text)
        {
        }
    }
}
