using System;

namespace DecodeErrors
{
	/// <summary>
	/// Malformed PDF syntax or data; the message usually carries the stream position.
	/// </summary>
	internal class DecodeException : Exception
	{
		public DecodeException(string message) : base(message)
		{
		}
	}
}
