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
            if (!InstanceHolderThirtyEight.Invoke(Scheme, InstanceHolderThirtyEight.Delta))
            {
                Appender.Invoke(builder, Scheme, Appender.Instance);
                // The scheme separator is added only when Scheme does not already carry it, so a
                // scheme given with its separator is not doubled.
                if (!SelfHolder03.Invoke(Scheme, ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493834635), SelfHolder03.Instance06))
                {
                    Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1795059892), Appender.Instance);
                }
            }

            // A non-null but empty Host still emits the authority marker, so an empty authority
            // can be written on purpose.
            if (!InstanceHolderThirtyEight.Invoke(GetAuthority(), InstanceHolderThirtyEight.Delta) || Host != null)
            {
                Appender.Invoke(Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(453850986 ^ 453877318), Appender.Instance), GetAuthority(), Appender.Instance);
            }

            // Path is appended as given. No separator is inserted before it, so a path meant to
            // follow an authority must bring its own leading separator.
            if (!InstanceHolderThirtyEight.Invoke(Path, InstanceHolderThirtyEight.Delta))
            {
                Appender.Invoke(builder, Path, Appender.Instance);
            }

            if (!InstanceHolderThirtyEight.Invoke(Query, InstanceHolderThirtyEight.Delta))
            {
                // The query separator is added only when Query does not already start with it.
                // Either form of Query gives the same output.
                if (!SelfHolder03.Invoke(Query, ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413510625), SelfHolder03.Alternate))
                {
                    Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388476089), Appender.Instance);
                }

                Appender.Invoke(builder, Query, Appender.Instance);
            }

            if (!InstanceHolderThirtyEight.Invoke(Fragment, InstanceHolderThirtyEight.Delta))
            {
                // The fragment separator is added the same way, so a fragment that already carries
                // it is not prefixed twice.
                if (!SelfHolder03.Invoke(Fragment, ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431051582), SelfHolder03.Alternate))
                {
                    Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30442804), Appender.Instance);
                }

                Appender.Invoke(builder, Fragment, Appender.Instance);
            }

            return PageOperators.Invoke(builder, PageOperators.Fourth);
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
            if (!InstanceHolderThirtyEight.Invoke(UserName, InstanceHolderThirtyEight.Delta) && !InstanceHolderThirtyEight.Invoke(Password, InstanceHolderThirtyEight.Delta))
            {
                Appender.Invoke(Appender.Invoke(Appender.Invoke(builder, UserName, Appender.Instance), ResourceKeys.StringLookup.GetMessage(1263127 ^ 1251811), Appender.Instance), Password, Appender.Instance);
            }
            else if (!InstanceHolderThirtyEight.Invoke(UserName, InstanceHolderThirtyEight.Delta) && InstanceHolderThirtyEight.Invoke(Password, InstanceHolderThirtyEight.Delta))
            {
                Appender.Invoke(builder, UserName, Appender.Instance);
            }
            else if (InstanceHolderThirtyEight.Invoke(UserName, InstanceHolderThirtyEight.Delta) && !InstanceHolderThirtyEight.Invoke(Password, InstanceHolderThirtyEight.Delta))
            {
                Appender.Invoke(builder, Password, Appender.Instance);
            }

            // The host and port are written only when Host is non-null. Without a host, even a set
            // port is dropped from the authority.
            if (Host != null)
            {
                // The separator before the host is added only after written user info. An
                // authority with no user info starts directly with the host.
                if (InstanceHolderTwentyOne.Invoke(builder, InstanceHolderTwentyOne.Pi) != 0)
                {
                    Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084426082), Appender.Instance);
                }

                Appender.Invoke(builder, Host, Appender.Instance);
                // -1 means no port. The field starts at 0 in a new composer, so Port must be set
                // to -1 to leave the port out.
                if (Port != -1)
                {
                    ColorPalette.Invoke(Appender.Invoke(builder, ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895750697), Appender.Instance), Port, ColorPalette.Highlight);
                }
            }

            return PageOperators.Invoke(builder, PageOperators.Fourth);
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
        }
    }
}
