using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.IsolatedStorage;

namespace Networking
{
	/// <summary>
	/// Takes each part of a System.Uri once at construction; every property afterwards returns that
	/// stored value.
	/// </summary>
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
			_scheme = ErrorCode.Invoke(uri, ErrorCode.Full);
			// User name and password come from the same user-info string, split at its first ':'
			// as found by the helper.
			_userName = GetUserName(ErrorCode.Invoke(uri, ErrorCode.Exhausted));
			_password = GetPassword(ErrorCode.Invoke(uri, ErrorCode.Exhausted));
			_host = ErrorCode.Invoke(uri, ErrorCode.Unavailable);
			_port = GetPort(uri);
			_path = ErrorCode.Invoke(uri, ErrorCode.Expired);
			_query = ErrorCode.Invoke(uri, ErrorCode.Cancelled);
			_fragment = ErrorCode.Invoke(uri, ErrorCode.Duplicate);
        }

        private int GetPort(System.Uri uri)
		{
			string text = ErrorCode.Invoke(uri, ErrorCode.Locked);
            // Unless the host passes this check, the text is cut from a position the host string
            // gives before it is tested.
            if (!InstanceHolderThirtyEight.Invoke(ErrorCode.Invoke(uri, ErrorCode.Unavailable), InstanceHolderThirtyEight.Delta))
			{
				text = SelfHolder59.Invoke(text, InstanceHolderTwentyOne.Invoke(ErrorCode.Invoke(uri, ErrorCode.Unavailable), InstanceHolderTwentyOne.Nu), SelfHolder59.Instance02);
			}
            if (!SelfHolder03.Invoke(text, ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029626208), SelfHolder03.Instance05))
			{
				// -1 means no explicit port was recognised, so callers can tell "no port" apart
				// from a real port number.
				return -1;
			}
            return InstanceHolderTwentyOne.Invoke(uri, InstanceHolderTwentyOne.Xi);
		}

        private string GetUserName(string userInfo)
		{
			// With no ':' the whole user-info string is the user name and the password is null.
			int index = ZoomSettings.Invoke(userInfo, ':', ZoomSettings.Secondary);
            if (index == -1)
			{
				return userInfo;
			}
			return StringSlicer.Invoke(userInfo, 0, index, StringSlicer.Secondary);
		}

        private string GetPassword(string userInfo)
		{
			int index = ZoomSettings.Invoke(userInfo, ':', ZoomSettings.Secondary);
            if (index == -1)
			{
				return null;
			}
			// Everything after the ':' is the password; "user:" gives an empty password, not null.
			return SelfHolder59.Invoke(userInfo, index + 1, SelfHolder59.Instance02);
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
