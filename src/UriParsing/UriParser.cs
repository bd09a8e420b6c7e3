/*
 * Splits a URI string into scheme, user name, password, host, port, path, query and fragment once,
 * in the constructor, and exposes them through properties whose setters are private. Parse removes
 * parts from the end: it cuts off the fragment first, then the query, so each later search sees
 * only the text before them. It then asks TryFindAuthority for an authority; when one is found,
 * the text before it gives the scheme, TryParseAuthority splits the authority, and what follows it
 * is the path. Otherwise a scheme is taken only when its separator comes before a second looked-up
 * separator, and the rest is path. Port keeps -1 unless an authority yields one.
 */
using System;
using System.Text.RegularExpressions;

namespace UriParsing
{
    /// <summary>
    /// Url的Uri类
    /// </summary>
    internal partial class UriParser : UriModel.IUriParts
    {
        /// <summary>
        /// The password
        /// </summary>
        private string password;
        /// <summary>
        /// The user name
        /// </summary>
        private string userName;
        /// <summary>
        /// The host
        /// </summary>
        private string host;
        /// <summary>
        /// The port
        /// </summary>
        private int port;
        /// <summary>
        /// The scheme
        /// </summary>
        private string scheme;
        /// <summary>
        /// The fragment
        /// </summary>
        private string fragment;
        /// <summary>
        /// The query
        /// </summary>
        private string query;
        /// <summary>
        /// The path
        /// </summary>
        private string path;

        /// <summary>
        /// Initializes a new instance of the <see cref="UriParser"/> class.
        /// </summary>
        /// <param name="uri">The uri.</param>
        public UriParser(string uri)
        {
            // -1 marks an unset port and must be set before Parse, because Parse assigns Port only
            // when an authority is found and TryParseAuthority returns true.
            port = -1;
            Parse(uri);
        }

        /// <summary>
        /// Parses the uri into its parts.
        /// </summary>
        /// <param name="uri">The uri.</param>
        private void Parse(string uri)
        {
            int fragmentIndex;
            string fragmentText;
            // The fragment is cut off before the query is searched, so a query separator inside
            // the fragment text cannot be taken as the start of the query.
            if (TryFindFragment(uri, out fragmentIndex, out fragmentText))
            {
                // The prefix ends before the separator and the fragment starts at index + 1, so
                // neither keeps the one-character separator.
                uri = uri.Substring(0, fragmentIndex);
                Fragment = fragmentText;
            }

            int queryIndex;
            string queryText;
            // Runs on the text with the fragment already removed, so the query is everything
            // between its separator and the old fragment start.
            if (TryFindQuery(uri, out queryIndex, out queryText))
            {
                uri = uri.Substring(0, queryIndex);
                Query = queryText;
            }

            int authorityIndex;
            string authority;
            if (TryFindAuthority(uri, out authorityIndex, out authority))
            {
                // Only the text before the authority is searched for a scheme; if no scheme
                // separator is in it, Scheme stays null but the authority is still parsed.
                string schemePart = uri.Substring(0, authorityIndex);
                string schemeText;
                if (TryParseScheme(schemePart, out schemeText))
                {
                    Scheme = schemeText;
                }

                string parsedUserName;
                string parsedPassword;
                string parsedHost;
                int parsedPort;
                // When TryParseAuthority returns false, all four authority properties keep their
                // defaults, with Port still -1.
                if (TryParseAuthority(authority, out parsedUserName, out parsedPassword, out parsedHost, out parsedPort))
                {
                    UserName = parsedUserName;
                    Password = parsedPassword;
                    Host = parsedHost;
                    Port = parsedPort;
                }

                // The path starts two characters after authorityIndex plus the authority length;
                // for authorityIndex 5 and an authority of 11 characters it starts at 18. The
                // return skips the scheme fallback below.
                Path = uri.Substring(authorityIndex + 2 + authority.Length);
                return;
            }

            // Without an authority, the scheme is accepted only when its separator appears and
            // comes before the first separator searched here, or that one is absent; with
            // schemeEndIndex 6 and firstIndex 3, the whole text becomes the path.
            int firstIndex = uri.IndexOf(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562561853));
            int schemeEndIndex = uri.IndexOf(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638708774));
            if (schemeEndIndex == -1)
            {
                Path = uri;
            }
            else if (firstIndex == -1 || schemeEndIndex < firstIndex)
            {
                // The scheme excludes its one-character separator, and the path begins right after
                // it.
                Scheme = uri.Substring(0, schemeEndIndex);
                Path = uri.Substring(schemeEndIndex + 1);
            }
            else
            {
                Path = uri;
            }
        }

        /// <summary>
        /// Tries to split the authority into user name, password, host and port.
        /// </summary>
        /// <param name="authority">The authority.</param>
        /// <param name="parsedUserName">The user name.</param>
        /// <param name="parsedPassword">The password.</param>
        /// <param name="parsedHost">The host.</param>
        /// <param name="parsedPort">The port.</param>
        private bool TryParseAuthority(string authority, out string parsedUserName, out string parsedPassword, out string parsedHost, out int parsedPort)
        {
            parsedUserName = null;
            parsedPassword = null;
            parsedHost = null;
            parsedPort = -1;

            // A first pattern is tried on the whole authority; only when it fails is the fallback
            // pattern tried, and the matched text becomes the host.
            Match match = Regex.Match(authority, ResourceKeys.StringLookup.GetMessage(649946265 ^ 649971627));
            if (match != null && match.Success)
            {
                parsedHost = match.Value;
            }
            else
            {
                Match fallbackMatch = Regex.Match(authority, ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395736939));
                if (fallbackMatch != null && fallbackMatch.Success)
                {
                    parsedHost = fallbackMatch.Value;
                }
            }

            // When neither pattern yields a host, the authority is split by hand: user info before
            // the first user-info separator, then user name and password, then host and port.
            if (string.IsNullOrEmpty(parsedHost))
            {
                int index = authority.IndexOf(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520224260));
                if (index != -1)
                {
                    string userInfo = authority.Substring(0, index);
                    authority = authority.Substring(index + 1);
                    // Same split as TryParseUserInfo: the first separator divides user name from
                    // password, and without one the whole user info is the user name.
                    index = userInfo.IndexOf(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17501353));
                    if (index == -1)
                    {
                        parsedUserName = userInfo;
                    }
                    else
                    {
                        parsedUserName = userInfo.Substring(0, index);
                        parsedPassword = userInfo.Substring(index + 1);
                    }
                }

                index = authority.IndexOf(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688657892));
                if (index == -1)
                {
                    parsedHost = authority;
                }
                else
                {
                    parsedHost = authority.Substring(0, index);
                    // The result of int.TryParse is ignored, so a port text that is empty or not a
                    // number sets parsedPort to 0, not -1.
                    int.TryParse(authority.Substring(index + 1), out parsedPort);
                }
            }
            else
            {
                // The host is located by its first occurrence in the authority; everything before
                // it is user info, with one trailing user-info separator removed.
                int hostIndex = authority.IndexOf(parsedHost);
                string userInfo = authority.Substring(0, hostIndex);
                string userInfoSeparator = ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520224260);
                if (userInfo.EndsWith(userInfoSeparator, System.StringComparison.Ordinal))
                {
                    userInfo = userInfo.Substring(0, userInfo.Length - userInfoSeparator.Length);
                }

                TryParseUserInfo(userInfo, out parsedUserName, out parsedPassword);
                // The port text starts one character after the end of the host; as above, text
                // that is not a number sets parsedPort to 0.
                string portText = authority.Substring(hostIndex + parsedHost.Length + 1);
                int.TryParse(portText, out parsedPort);
            }

            // True when any part was found; a port of 0 counts as found, since only -1 means no
            // port.
            return !string.IsNullOrEmpty(parsedUserName) || !string.IsNullOrEmpty(parsedPassword) || parsedHost != null || !(parsedPort == -1);
        }

        /// <summary>
        /// Tries to split the user info into user name and password.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <param name="parsedUserName">The user name.</param>
        /// <param name="parsedPassword">The password.</param>
        private bool TryParseUserInfo(string userInfo, out string parsedUserName, out string parsedPassword)
        {
            parsedUserName = null;
            parsedPassword = null;
            // Null or empty user info returns false with both outputs null.
            if (string.IsNullOrEmpty(userInfo))
            {
                return false;
            }

            // Splits at the first separator, so any further separators stay in the password.
            int index = userInfo.IndexOf(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17501353));
            if (index == -1)
            {
                parsedUserName = userInfo;
            }
            else
            {
                parsedUserName = userInfo.Substring(0, index);
                parsedPassword = userInfo.Substring(index + 1);
            }

            return true;
        }

        /// <summary>
        /// Tries to find the fragment of the uri.
        /// </summary>
        /// <param name="uri">The uri.</param>
        /// <param name="index">The index of the fragment separator.</param>
        /// <param name="fragmentText">The fragment.</param>
        private bool TryFindFragment(string uri, out int index, out string fragmentText)
        {
            fragmentText = null;
            // Ordinal search for the first separator; everything after it, including later
            // separators, belongs to the fragment.
            index = uri.IndexOf(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65591521), StringComparison.Ordinal);
            if (index == -1)
            {
                return false;
            }

            fragmentText = uri.Substring(index + 1);
            return true;
        }

        /// <summary>
        /// Tries to find the query of the uri.
        /// </summary>
        /// <param name="uri">The uri.</param>
        /// <param name="index">The index of the query separator.</param>
        /// <param name="queryText">The query.</param>
        private bool TryFindQuery(string uri, out int index, out string queryText)
        {
            queryText = null;
            // Ordinal search for the first query separator; everything after it becomes the query,
            // which is why the fragment is removed first.
            index = uri.IndexOf(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27334715), StringComparison.Ordinal);
            if (index == -1)
            {
                return false;
            }

            queryText = uri.Substring(index + 1);
            return true;
        }

        /// <summary>
        /// Tries to read the scheme.
        /// </summary>
        /// <param name="text">The text before the authority.</param>
        /// <param name="schemeText">The scheme.</param>
        private bool TryParseScheme(string text, out string schemeText)
        {
            schemeText = null;
            // Uses the culture-sensitive IndexOf(string) overload, unlike the ordinal searches for
            // fragment and query.
            int index = text.IndexOf(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622809326));
            if (index == -1)
            {
                return false;
            }

            // The scheme is the text before the first separator; anything after that separator and
            // before the authority is not kept.
            schemeText = text.Substring(0, index);
            return true;
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }

            // Each property has a private setter, so its value can only change inside this class,
            // here during Parse from the constructor.
            private set
            {
                this.password = value;
            }
        }

        /// <summary>
        /// Gets the user name.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userName;
            }

            private set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// Gets the host.
        /// </summary>
        public string Host
        {
            get
            {
                return this.host;
            }

            private set
            {
                this.host = value;
            }
        }

        /// <summary>
        /// Gets the port.
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }

            private set
            {
                this.port = value;
            }
        }

        /// <summary>
        /// Gets the scheme.
        /// </summary>
        public string Scheme
        {
            get
            {
                return this.scheme;
            }

            private set
            {
                this.scheme = value;
            }
        }

        /// <summary>
        /// Gets the fragment.
        /// </summary>
        public string Fragment
        {
            get
            {
                return this.fragment;
            }

            private set
            {
                this.fragment = value;
            }
        }

        /// <summary>
        /// Gets the query.
        /// </summary>
        public string Query
        {
            get
            {
                return this.query;
            }

            private set
            {
                this.query = value;
            }
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        public string Path
        {
            get
            {
                return this.path;
            }

            private set
            {
                this.path = value;
            }
        }
    }
}
