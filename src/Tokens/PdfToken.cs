namespace Tokens
{
	/// <summary>
	/// One lexical token and its value: byte[] for names and strings, int, double, bool, or the
	/// text of a keyword or comment.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{Type} {value}")]
	internal class PdfToken
	{
		internal enum TokenKind
		{
			ArrayStart,
			ArrayEnd,
			DictionaryStart,
			DictionaryEnd,
			Name,
			String,
			HexString,
			Integer,
			Real,
			Boolean,
			Null,
			Keyword,
			Comment,
			StartArray = ArrayStart,
			EndArray = ArrayEnd,
			StartDictionary = DictionaryStart,
			EndDictionary = DictionaryEnd,
			LiteralString = String,
			HexadecimalString = HexString,
			Int = Integer,
			Command = Keyword,
			Identifier = Keyword
		}

		private readonly TokenKind type;

		private readonly object value;

		public PdfToken(TokenKind type, object value)
		{
			this.type = type;
			this.value = value;
		}

		public TokenKind Type => type;

		public object Value() => value;

		public object GetValue() => value;
	}
}
