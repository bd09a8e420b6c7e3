using System.Text;

namespace UriComposing
{
    /// <summary>
    /// 构造URI
    /// </summary>
    internal class UriComposer : Uris.IUriParts
    {
        /// <summary>
        /// The password.
        /// </summary>
        private string password;
        /// <summary>
        /// The user name.
        /// </summary>
        private string userName;
        /// <summary>
        /// The host.
        /// </summary>
        private string host;
        /// <summary>
        /// The port.
        /// </summary>
        private int port;
        /// <summary>
        /// The scheme.
        /// </summary>
        private string scheme;
        /// <summary>
        /// The fragment.
        /// </summary>
        private string fragment;
        /// <summary>
        /// The query.
        /// </summary>
        private string query;
        /// <summary>
        /// The path.
        /// </summary>
        private string path;
        /// <summary>
        /// 返回这个实例的文本表示
        /// </summary>
        /// <returns>
        /// 表示此 URI 的字符串。
        /// </returns>
        public override string ToString()
        {
            // Parts are written in a fixed order: scheme, authority, path, query, fragment.
            // Reordering these blocks changes the address produced.
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(Scheme))
            {
                builder.Append(Scheme);
                // The scheme separator is added only when Scheme does not already carry it, so a
                // scheme given with its separator is not doubled.
                if (!Scheme.EndsWith(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493834635)))
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1795059892));
                }
            }

            // A non-null but empty Host still emits the authority marker, so an empty authority
            // can be written on purpose.
            if (!string.IsNullOrEmpty(GetAuthority()) || Host != null)
            {
                builder.Append(ResourceKeys.StringLookup.GetMessage(453850986 ^ 453877318)).Append(GetAuthority());
            }

            // Path is appended as given. No separator is inserted before it, so a path meant to
            // follow an authority must bring its own leading separator.
            if (!string.IsNullOrEmpty(Path))
            {
                builder.Append(Path);
            }

            if (!string.IsNullOrEmpty(Query))
            {
                // The query separator is added only when Query does not already start with it.
                // Either form of Query gives the same output.
                if (!Query.StartsWith(ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413510625)))
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388476089));
                }

                builder.Append(Query);
            }

            if (!string.IsNullOrEmpty(Fragment))
            {
                // The fragment separator is added the same way, so a fragment that already carries
                // it is not prefixed twice.
                if (!Fragment.StartsWith(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431051582)))
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30442804));
                }

                builder.Append(Fragment);
            }

            return builder.ToString();
        }
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }

            set
            {
                this.password = value;
            }
        }
        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        public string Host
        {
            get
            {
                return this.host;
            }

            set
            {
                this.host = value;
            }
        }
        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }

            set
            {
                this.port = value;
            }
        }
        /// <summary>
        /// Gets or sets the scheme.
        /// </summary>
        public string Scheme
        {
            get
            {
                return this.scheme;
            }

            set
            {
                this.scheme = value;
            }
        }
        /// <summary>
        /// Gets or sets the fragment.
        /// </summary>
        public string Fragment
        {
            get
            {
                return this.fragment;
            }

            set
            {
                this.fragment = value;
            }
        }
        /// <summary>
        /// Gets or sets the query.
        /// </summary>
        public string Query
        {
            get
            {
                return this.query;
            }

            set
            {
                this.query = value;
            }
        }
        /// <summary>
        /// Gets the authority built from user name, password, host and port.
        /// </summary>
        public string GetAuthority()
        {
            StringBuilder builder = new StringBuilder();
            // If a password is set but no user name, the password is written alone. No user-info
            // separator comes before it.
            if (!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password))
            {
                builder.Append(UserName).Append(ResourceKeys.StringLookup.GetMessage(1263127 ^ 1251811)).Append(Password);
            }
            else if (!string.IsNullOrEmpty(UserName) && string.IsNullOrEmpty(Password))
            {
                builder.Append(UserName);
            }
            else if (string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password))
            {
                builder.Append(Password);
            }

            // The host and port are written only when Host is non-null. Without a host, even a set
            // port is dropped from the authority.
            if (Host != null)
            {
                // The separator before the host is added only after written user info. An
                // authority with no user info starts directly with the host.
                if (builder.Length != 0)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084426082));
                }

                builder.Append(Host);
                // -1 means no port, as in a new composer whose Port is never set.
                if (Port != -1)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895750697)).Append(Port);
                }
            }

            return builder.ToString();
        }
        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        public string Path
        {
            get
            {
                return this.path;
            }

            set
            {
                this.path = value;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UriComposer"/> class.
        /// </summary>
        public UriComposer()
        {
            // -1 means no port, as in the parser, so an unset port is left out.
            port = -1;
        }
    }
}
