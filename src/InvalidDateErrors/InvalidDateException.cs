using System;

namespace InvalidDateErrors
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
