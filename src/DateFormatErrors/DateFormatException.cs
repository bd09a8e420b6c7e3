using System;

namespace DateFormatErrors
{
    /// <summary>
    /// A date string that does not follow the date format; the message is the string.
    /// </summary>
    internal class DateFormatException : FormatException
    {
        public DateFormatException(string text) : base(text)
        {
        }
    }
}
