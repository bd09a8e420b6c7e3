/*
 * Exposes System.UriBuilder through IUriParts by explicit interface implementation. Each getter
 * and setter forwards to the same-named UriBuilder property, so UriBuilder itself validates and
 * stores every value and no separate copy is kept.
 */
using Uris;
using System;

namespace UriBuilding
{
	class UriBuilderAdapter : System.UriBuilder, IUriParts
	{
		string IUriParts.Password
		{
			get
			{
				return this.Password;
			}
			set
			{
				this.Password = value;
			}
		}

		string IUriParts.UserName
		{
			get
			{
				return this.UserName;
			}
			set
			{
				this.UserName = value;
			}
		}

		string IUriParts.Host
		{
			get
			{
				return this.Host;
			}
			set
			{
				this.Host = value;
			}
		}

		int IUriParts.Port
		{
			get
			{
				return this.Port;
			}
			set
			{
				// UriBuilder's Port setter throws ArgumentOutOfRangeException for values below -1
				// or above 65535.
				this.Port = value;
			}
		}

		string IUriParts.Scheme
		{
			get
			{
				return this.Scheme;
			}
			set
			{
				this.Scheme = value;
			}
		}

		string IUriParts.Fragment
		{
			get
			{
				return this.Fragment;
			}
			set
			{
				this.Fragment = value;
			}
		}

		string IUriParts.Query
		{
			get
			{
				return this.Query;
			}
			set
			{
				this.Query = value;
			}
		}

		string IUriParts.Path
		{
			get
			{
				return this.Path;
			}
			set
			{
				this.Path = value;
			}
		}
	}
}
