using Uris;
using System;

namespace UriBuilding
{
	/// <summary>
	/// Exposes System.UriBuilder through IUriParts; every getter and setter goes straight to the
	/// builder, so reads always reflect the latest write.
	/// </summary>
	class UriBuilderAdapter : System.UriBuilder, IUriParts
	{
		string IUriParts.Password
		{
			get
			{
				return ErrorCode.Invoke(this, ErrorCode.Unknown);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance03);
			}
		}

		string IUriParts.UserName
		{
			get
			{
				return ErrorCode.Invoke(this, ErrorCode.Pending2);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance04);
			}
		}

		string IUriParts.Host
		{
			get
			{
				return ErrorCode.Invoke(this, ErrorCode.Retry);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance05);
			}
		}

		/// <summary>
		/// Port values pass through unchanged, with no range check in this class.
		/// </summary>
		int IUriParts.Port
		{
			get
			{
				return InstanceHolderTwentyOne.Invoke(this, InstanceHolderTwentyOne.Omicron);
			}
			set
			{
				CalendarEvent.Invoke(this, value, CalendarEvent.Winter);
			}
		}

		string IUriParts.Scheme
		{
			get
			{
				return ErrorCode.Invoke(this, ErrorCode.Success);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance06);
			}
		}

		string IUriParts.Fragment
		{
			get
			{
				return PageOperators.Invoke(this, PageOperators.First);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance07);
			}
		}

		string IUriParts.Query
		{
			get
			{
				return PageOperators.Invoke(this, PageOperators.Second);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance08);
			}
		}

		string IUriParts.Path
		{
			get
			{
				return PageOperators.Invoke(this, PageOperators.Third);
			}
			set
			{
				SelfHolder22.Invoke(this, value, SelfHolder22.Instance09);
			}
		}
	}
}
