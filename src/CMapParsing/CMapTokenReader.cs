/*
 * Token reader that CMapReader.ParseStream uses, with its own way of reading dictionary sequences:
 * keys come from hex-string tokens converted with CMapOperator.FromBytes, and each key is paired
 * with the next value that is not ignorable.
 */
using System;
using System.Globalization;
using System.IO;
using ResourceKeys;

namespace CMapParsing
{
	internal class CMapTokenReader : Decoding.ObjectDecoder
	{
		internal CMapTokenReader(Stream a) : base(a)
		{
		}

		/// <summary>
		/// When a is true the opening dictionary token must come next; otherwise it is taken as
		/// already consumed. b and c are passed unchanged to every ReadValue call.
		/// </summary>
		public override DictionaryTypes.DictionaryObject ReadSequence(bool a, uint b, uint c)
		{
			if (a)
			{
				Tokens.PdfToken token = this.ReadToken();
				if (token.Type != Tokens.PdfToken.TokenKind.DictionaryStart)
				{
					// The error message includes the current stream position, formatted with the
					// invariant culture.
					throw new Exception(string.Concat(CultureInfo.InvariantCulture, StringLookup.GetMessage(-2029649068 ^ -2029558702), this.InputStream.Position));
				}
			}
			DictionaryTypes.DictionaryObject dictionary = new DictionaryTypes.DictionaryObject();
			while (true)
			{
				Tokens.PdfToken token = this.ReadToken();
				if (token.Type == Tokens.PdfToken.TokenKind.DictionaryEnd)
				{
					break;
				}
				// Tokens other than hex strings and the closing token are skipped, so only
				// hex-string keys enter the dictionary.
				if (token.Type == Tokens.PdfToken.TokenKind.HexString)
				{
					KeyModels.CMapOperator key = KeyModels.CMapOperator.FromBytes((byte[])token.GetValue());
					ObjectTypes.PdfObject value = this.ReadValue(null, b, c, true);
					while (value.IsIgnorable())
					{
						value = this.ReadValue(null, b, c, true);
					}
					dictionary.Add(key, value);
				}
			}
			return dictionary;
		}
	}
}
