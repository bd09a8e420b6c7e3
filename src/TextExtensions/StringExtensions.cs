using System.Linq;

namespace TextExtensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// The text with every whitespace character left out, wherever it stands.
        /// </summary>
        public static string RemoveWhiteSpace(this string value)
        {
            return new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }
    }
}
