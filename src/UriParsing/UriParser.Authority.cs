namespace UriParsing
{
    internal partial class UriParser
    {
        /// <summary>
        /// Tries to find the authority of the uri.
        /// </summary>
        /// <param name="uri">The uri, without its query and fragment.</param>
        /// <param name="index">The index of the "//" marker before the authority.</param>
        /// <param name="authority">The text after the marker up to the next '/', or to the end.</param>
        private bool TryFindAuthority(string uri, out int index, out string authority)
        {
            authority = null;
            index = uri.IndexOf("//", System.StringComparison.Ordinal);
            if (index == -1)
            {
                return false;
            }

            int end = uri.IndexOf('/', index + 2);
            authority = end == -1 ? uri.Substring(index + 2) : uri.Substring(index + 2, end - index - 2);
            return true;
        }
    }
}
