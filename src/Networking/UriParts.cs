/*
 * Takes a read-only snapshot of a System.Uri's components once, in the constructor, and exposes
 * them through UriModel.IUriParts getters. User name and password come from splitting UserInfo at
 * its first colon. The port is kept only when the authority text after the host starts with a
 * looked-up prefix; otherwise it is -1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.IsolatedStorage;

namespace Networking
{
	class UriParts : UriModel.IUriParts
	{
		private readonly string _password;
		private readonly string _userName;
		private readonly string _host;
		private readonly int _port;
		private readonly string _scheme;
		private readonly string _fragment;
		private readonly string _query;
		private readonly string _path;

        public UriParts(System.Uri uri)
		{
			_scheme = uri.Scheme;
			_userName = GetUserName(uri.UserInfo);
			_password = GetPassword(uri.UserInfo);
			_host = uri.Host;
			_port = GetPort(uri);
			_path = uri.AbsolutePath;
			_query = uri.Query;
			_fragment = uri.Fragment;
        }

        private int GetPort(System.Uri uri)
		{
			string text = uri.Authority;
            if (!string.IsNullOrEmpty(uri.Host))
			{
				// This strips the host from the front of the authority, so only the text that
				// follows it is tested for the prefix.
				text = text.Substring(uri.Host.Length);
			}
            if (!text.StartsWith(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029626208)))
			{
				return -1;
			}
            return uri.Port;
		}

        private string GetUserName(string userInfo)
		{
			// Only the first colon splits, so user info "u:p:q" yields user "u" and password
			// "p:q". With no colon, the whole text is the user name and the password is null.
			int index = userInfo.IndexOf(':');
            if (index == -1)
			{
				return userInfo;
			}
			return userInfo.Substring(0, index);
		}

        private string GetPassword(string userInfo)
		{
			int index = userInfo.IndexOf(':');
            if (index == -1)
			{
				return null;
			}
			return userInfo.Substring(index + 1);
		}

		public string Password
		{
			get
			{
				return _password;
			}
		}

		public string UserName
		{
			get
			{
				return _userName;
			}
		}

		public string Host
		{
			get
			{
				return _host;
			}
		}

		public int Port
		{
			get
			{
				return _port;
			}
		}

		public string Scheme
		{
			get
			{
				return _scheme;
			}
		}

		public string Fragment
		{
			get
			{
				return _fragment;
			}
		}

		public string Query
		{
			get
			{
				return _query;
			}
		}

		public string Path
		{
			get
			{
				return _path;
			}
		}
	}
}
