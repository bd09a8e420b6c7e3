/*
 * Splits a readable, seekable byte stream into PDF-style tokens: names, literal and hex strings,
 * numbers, keywords, booleans, null, comments, and array and dictionary brackets. NextToken skips
 * whitespace and passes control to one reader chosen by the first byte. Readers that stop on a
 * byte belonging to the next token seek the stream back one byte so the following call sees it
 * again. Static tables built once classify bytes and give hex digit values. Malformed names,
 * strings and delimiters raise DecodeException, with the stream position in the message where one
 * is available.
 */
using System;
using System.IO;
using System.Text;
using DecodeErrors;
using Tokens;

namespace ContentLexing
{
	internal class ObjectReaderBase
	{
		/// <summary>
		/// Scratch space shared by every ReadName call on this instance; its 1023 bytes cap a
		/// decoded name's length.
		/// </summary>
		private readonly byte[] nameBuffer;

		/// <summary>
		/// True for bytes that may appear inside a name or keyword, meaning anything that is not a
		/// delimiter or whitespace.
		/// </summary>
		public static readonly bool[] RegularCharTable;

		public static readonly bool[] DelimiterTable;

		public static readonly bool[] WhitespaceTable;

		public static readonly bool[] DigitTable;

		private static readonly double[] NegativePowersOfTen;

		/// <summary>
		/// Maps the ASCII characters 0-9, A-F and a-f to their digit values 0 to 15; every other
		/// byte maps to -1.
		/// </summary>
		protected static readonly int[] HexValues;

		protected Stream InputStream;

		static ObjectReaderBase()
		{
			RegularCharTable = new bool[256];
			DelimiterTable = new bool[256];
			WhitespaceTable = new bool[256];
			DigitTable = new bool[256];
			HexValues = new int[256];
			for (int num = 0; num < 256; num++)
			{
				RegularCharTable[num] = true;
				DelimiterTable[num] = false;
				WhitespaceTable[num] = false;
				DigitTable[num] = false;
				HexValues[num] = -1;
			}
			// The delimiters are ( ) < > [ ] { } / and %, and the next line removes the same bytes
			// from the regular set.
			DelimiterTable[40] = (DelimiterTable[41] = (DelimiterTable[60] = (DelimiterTable[62] = (DelimiterTable[91] = (DelimiterTable[93] = (DelimiterTable[123] = (DelimiterTable[125] = (DelimiterTable[47] = (DelimiterTable[37] = true)))))))));
			RegularCharTable[40] = (RegularCharTable[41] = (RegularCharTable[60] = (RegularCharTable[62] = (RegularCharTable[91] = (RegularCharTable[93] = (RegularCharTable[123] = (RegularCharTable[125] = (RegularCharTable[47] = (RegularCharTable[37] = false)))))))));
			WhitespaceTable[0] = (WhitespaceTable[9] = (WhitespaceTable[10] = (WhitespaceTable[12] = (WhitespaceTable[13] = (WhitespaceTable[32] = true)))));
			RegularCharTable[0] = (RegularCharTable[9] = (RegularCharTable[10] = (RegularCharTable[12] = (RegularCharTable[13] = (RegularCharTable[32] = false)))));
			DigitTable[48] = (DigitTable[49] = (DigitTable[50] = (DigitTable[51] = (DigitTable[52] = (DigitTable[53] = (DigitTable[54] = (DigitTable[55] = (DigitTable[56] = (DigitTable[57] = true)))))))));
			HexValues[48] = 0;
			HexValues[49] = 1;
			HexValues[50] = 2;
			HexValues[51] = 3;
			HexValues[52] = 4;
			HexValues[53] = 5;
			HexValues[54] = 6;
			HexValues[55] = 7;
			HexValues[56] = 8;
			HexValues[57] = 9;
			HexValues[65] = 10;
			HexValues[66] = 11;
			HexValues[67] = 12;
			HexValues[68] = 13;
			HexValues[69] = 14;
			HexValues[70] = 15;
			HexValues[97] = 10;
			HexValues[98] = 11;
			HexValues[99] = 12;
			HexValues[100] = 13;
			HexValues[101] = 14;
			HexValues[102] = 15;
			// Holds 10^0 through 10^-6, indexed by the count of fraction digits;
			// NegativePowerOfTen falls back to Math.Pow outside that range.
			NegativePowersOfTen = new double[7]
			{
				1.0,
				0.1,
				0.01,
				0.001,
				0.0001,
				1E-05,
				1E-06
			};
		}

		public ObjectReaderBase(Stream stream)
		{
			nameBuffer = new byte[1023];
			if (!stream.CanRead)
			{
				throw new Exception(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188976055));
			}
			// Seeking is required because several readers step back one byte with Seek(-1) after
			// overreading.
			if (!stream.CanSeek)
			{
				throw new Exception(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410143021));
			}
			InputStream = stream;
		}

		public PdfToken NextToken()
		{
			// Whitespace is skipped here, so a token's first byte alone decides which reader
			// handles it.
			int num = InputStream.ReadByte();
			while (num != -1 && WhitespaceTable[num])
			{
				num = InputStream.ReadByte();
			}
			if (num == -1)
			{
				// A null token means the end of the stream, and callers loop until they see it.
				return null;
			}
			switch (num)
			{
			case 47:
				return ReadName();
			case 40:
				return ReadLiteralString();
			case 91:
				return new PdfToken(PdfToken.TokenKind.ArrayStart, null);
			case 93:
				return new PdfToken(PdfToken.TokenKind.ArrayEnd, null);
			case 60:
				return ReadAfterLessThan();
			case 62:
				return ReadDictionaryEnd();
			case 43:
			case 45:
			case 46:
			case 48:
			case 49:
			case 50:
			case 51:
			case 52:
			case 53:
			case 54:
			case 55:
			case 56:
			case 57:
				return ReadNumber(num);
			case 37:
				return ReadComment(num);
			default:
				// Any other byte goes to ReadKeyword, which throws if the byte is a delimiter with
				// no reader here, such as ')' or '{'.
				return ReadKeyword(num);
			}
		}

		/// <summary>
		/// Returns comments as tokens, unlike GetToken and Next, which skip them.
		/// </summary>
		public PdfToken ReadToken() => NextToken();

		public PdfToken GetToken() => NextSignificantToken();

		public PdfToken Next() => NextSignificantToken();

		internal Stream Stream => InputStream;

		public PdfToken NextSignificantToken()
		{
			PdfToken token = NextToken();
			for (; token != null && token.Type == PdfToken.TokenKind.Comment; token = NextToken())
			{
			}
			return token;
		}

		private PdfToken ReadComment(int current)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				while (current != -1 && current != 10 && current != 13)
				{
					// The leading '%' is stored too, so the token text includes it.
					memoryStream.WriteByte((byte)current);
					current = InputStream.ReadByte();
				}
				if (current != -1)
				{
					// The line-end byte is pushed back, and NextToken later consumes it as
					// whitespace.
					InputStream.Seek(-1L, SeekOrigin.Current);
				}
				byte[] bytes = memoryStream.ToArray();
				string text = Encoding.ASCII.GetString(bytes, 0, bytes.Length);
				return new PdfToken(PdfToken.TokenKind.Comment, text);
			}
		}

		private PdfToken ReadKeyword(int current)
		{
			// Starts at 128 bytes and doubles when full, so keywords have no fixed length limit.
			byte[] buffer = new byte[128];
			int length = 0;
			if (!RegularCharTable[current])
			{
				string message = ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938937596);
				long position = InputStream.Position;
				throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(136517628 ^ 136514576)));
			}
			while (true)
			{
				bool atEnd = current == -1;
				if (!atEnd && RegularCharTable[current])
				{
					if (length == buffer.Length)
					{
						Array.Resize(ref buffer, buffer.Length * 2);
					}
					buffer[length++] = (byte)current;
				}
				else
				{
					if (atEnd)
					{
						break;
					}
					InputStream.Seek(-1L, SeekOrigin.Current);
					break;
				}
				current = InputStream.ReadByte();
			}
			string text = Encoding.ASCII.GetString(buffer, 0, length);
			// Ordinal comparisons against looked-up texts turn specific keywords into Boolean
			// false, Boolean true or Null tokens; any other text stays a Keyword.
			if (string.Equals(text, ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794430220), StringComparison.Ordinal))
			{
				return new PdfToken(PdfToken.TokenKind.Boolean, false);
			}
			if (string.Equals(text, ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493918623), StringComparison.Ordinal))
			{
				return new PdfToken(PdfToken.TokenKind.Boolean, true);
			}
			if (string.Equals(text, ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30477304), StringComparison.Ordinal))
			{
				return new PdfToken(PdfToken.TokenKind.Null, null);
			}
			return new PdfToken(PdfToken.TokenKind.Keyword, text);
		}

		private PdfToken ReadNumber(int current)
		{
			bool hasDecimalPoint = false;
			bool isNegative = false;
			double fraction = 0;
			int integer = 0;
			int fractionDigits = 0;
			// A '+' or '-' sign is consumed before the digit loop, so an input of just "+" yields
			// Integer 0 and "." yields Real 0.0.
			switch (current)
			{
			case 43:
				current = InputStream.ReadByte();
				break;
			case 45:
				current = InputStream.ReadByte();
				isNegative = true;
				break;
			}
			while (true)
			{
				bool atEnd = current == -1;
				// Only the first '.' is taken; a second one ends the number and is pushed back.
				if (current == 46 && !hasDecimalPoint)
				{
					hasDecimalPoint = true;
				}
				else if (!atEnd && DigitTable[current])
				{
					if (hasDecimalPoint)
					{
						// Fraction digits accumulate in a double, so very long digit runs lose
						// precision rather than wrap around.
						fraction *= 10;
						fraction += current - 48;
						fractionDigits++;
					}
					else
					{
						integer *= 10;
						integer += current - 48;
					}
				}
				else
				{
					if (atEnd)
					{
						break;
					}
					InputStream.Seek(-1L, SeekOrigin.Current);
					break;
				}
				current = InputStream.ReadByte();
			}
			// Both parts are negated, so adding them keeps the sign: "-3.25" gives -3 + (-25 ×
			// 0.01) = -3.25.
			if (isNegative)
			{
				integer = -integer;
				fraction = -fraction;
			}
			if (hasDecimalPoint)
			{
				// "5." or "5.00" leaves fraction at 0 and still yields a Real, 5.0, because a
				// decimal point was seen.
				if (fraction == 0)
				{
					return new PdfToken(PdfToken.TokenKind.Real, (double)integer);
				}
				double value = integer + fraction * NegativePowerOfTen(fractionDigits);
				return new PdfToken(PdfToken.TokenKind.Real, value);
			}
			return new PdfToken(PdfToken.TokenKind.Integer, integer);
		}

		private static double NegativePowerOfTen(int exponent)
		{
			if (exponent >= 7 || exponent < 0)
			{
				return Math.Pow(10.0, -exponent);
			}
			return NegativePowersOfTen[exponent];
		}

		private PdfToken ReadDictionaryEnd()
		{
			int num = InputStream.ReadByte();
			if (num == 62)
			{
				return new PdfToken(PdfToken.TokenKind.DictionaryEnd, null);
			}
			// A single '>' is never valid alone here; hex strings consume their closing '>' inside
			// ReadHexString.
			string message = ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343237799);
			long position = InputStream.Position;
			throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626443895)));
		}

		private PdfToken ReadAfterLessThan()
		{
			int current = InputStream.ReadByte();
			if (current != 60)
			{
				// The byte already read becomes the first byte of the hex string, so "<>" yields
				// an empty HexString.
				return ReadHexString(current);
			}
			return new PdfToken(PdfToken.TokenKind.DictionaryStart, null);
		}

		private PdfToken ReadHexString(int current)
		{
			int firstDigit = -1;
			bool haveFirstDigit = false;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				while (current != 62)
				{
					bool atEnd = current == -1;
					// Whitespace between digits is ignored, while the end of the stream or a
					// non-hex byte falls through to the error.
					if (atEnd || !WhitespaceTable[current])
					{
						if (!atEnd && HexValues[current] != -1)
						{
							if (haveFirstDigit)
							{
								memoryStream.WriteByte((byte)(HexValues[firstDigit] * 16 + HexValues[current]));
							}
							else
							{
								firstDigit = current;
							}
							// Toggles between collecting a high nibble and emitting a byte, so
							// "<4a 6B>" gives 0x4A, 0x6B.
							haveFirstDigit = !haveFirstDigit;
						}
						else
						{
							string message = ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521652179);
							long position = InputStream.Position;
							throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308679719)));
						}
					}
					current = InputStream.ReadByte();
				}
				// An odd digit count pads the last digit with a zero low nibble: "<ABC>" gives
				// 0xAB, 0xC0.
				if (haveFirstDigit && firstDigit != -1)
				{
					memoryStream.WriteByte((byte)(HexValues[firstDigit] * 16));
				}
				return new PdfToken(PdfToken.TokenKind.HexString, memoryStream.ToArray());
			}
		}

		private PdfToken ReadLiteralString()
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				// Depth counts the opening '(' already consumed, so unescaped nested parentheses
				// are kept in the output and only the balancing ')' ends the string.
				int depth = 1;
				bool finished = false;
				int current = InputStream.ReadByte();
				while (depth != -1 && !finished)
				{
					switch (current)
					{
					case -1:
						throw new DecodeException(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591020854));
					// A bare CR or a CR LF pair is stored as a single LF; continue skips the
					// generic write-and-read at the bottom of the loop.
					case 13:
						memoryStream.WriteByte(10);
						current = InputStream.ReadByte();
						if (current == 10)
						{
							current = InputStream.ReadByte();
						}
						continue;
					case 40:
						depth++;
						break;
					case 41:
						depth--;
						if (depth == 0)
						{
							finished = true;
							continue;
						}
						break;
					case 92:
						// Escape results bypass the depth counting, so \( and \) are stored
						// without changing depth, and an escaped \r stays CR rather than being
						// normalized.
						current = ReadEscape();
						if (current == -1)
						{
							// A result of -1 is a line continuation and writes nothing; at the end
							// of the stream it also returns -1, and the next read then hits the
							// end-of-stream exception.
							current = InputStream.ReadByte();
							continue;
						}
						break;
					}
					memoryStream.WriteByte((byte)current);
					current = InputStream.ReadByte();
				}
				return new PdfToken(PdfToken.TokenKind.String, memoryStream.ToArray());
			}
		}

		private PdfToken ReadName()
		{
			int num = 0;
			int num2 = InputStream.ReadByte();
			while (num2 != -1 && RegularCharTable[num2])
			{
				long position;
				// Checked before writing, so at most 1023 bytes (indexes 0 to 1022) fit in
				// nameBuffer.
				if (num > 1022)
				{
					string message = ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308750259);
					position = InputStream.Position;
					throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080331401)));
				}
				// '#' followed by two hex digits encodes one byte, so "A#20B" decodes to the bytes
				// 'A', space, 'B'.
				if (num2 == 35)
				{
					int high = InputStream.ReadByte();
					if (high == -1 || HexValues[high] == -1)
					{
						string message = ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72625332);
						position = InputStream.Position;
						throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694744708)));
					}
					int low = InputStream.ReadByte();
					if (low == -1 || HexValues[low] == -1)
					{
						string message = ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138829142);
						position = InputStream.Position;
						throw new DecodeException(string.Concat(message, position.ToString(), ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343169203)));
					}
					nameBuffer[num++] = (byte)(HexValues[high] * 16 + HexValues[low]);
				}
				else
				{
					nameBuffer[num++] = (byte)num2;
				}
				num2 = InputStream.ReadByte();
			}
			if (num2 != -1)
			{
				InputStream.Seek(-1L, SeekOrigin.Current);
			}
			// A fresh copy of exactly the decoded length is returned, so the next name can reuse
			// nameBuffer.
			byte[] name = new byte[num];
			Array.Copy(nameBuffer, 0, name, 0, num);
			return new PdfToken(PdfToken.TokenKind.Name, name);
		}

		private int ReadEscape()
		{
			int num = InputStream.ReadByte();
			// Maps the byte after a backslash; the mapped escapes are n, r, t, b and f, the
			// literal escapes are ( ) and \, and any other byte is returned as itself, dropping
			// the backslash.
			switch (num)
			{
			case 110:
				return 10;
			case 114:
				return 13;
			case 116:
				return 9;
			case 98:
				return 8;
			case 102:
				return 12;
			case 40:
				return 40;
			case 41:
				return 41;
			case 92:
				return 92;
			case 48:
			case 49:
			case 50:
			case 51:
			case 52:
			case 53:
			case 54:
			case 55:
				return ReadOctalEscape(num);
			// A backslash before a line end (CR, LF or CR LF) joins lines; -1 tells
			// ReadLiteralString to emit nothing.
			case 13:
				num = InputStream.ReadByte();
				if (num != 10)
				{
					InputStream.Seek(-1L, SeekOrigin.Current);
				}
				return -1;
			case 10:
				return -1;
			default:
				return num;
			}
		}

		private int ReadOctalEscape(int first)
		{
			// Reads up to three octal digits, so "\101" gives 1×64 + 0×8 + 1 = 65.
			int value = first - 48;
			int current = InputStream.ReadByte();
			if (current > 47 && current < 56)
			{
				value = value * 8 + current - 48;
				current = InputStream.ReadByte();
				if (current > 47 && current < 56)
				{
					value = value * 8 + current - 48;
					return value;
				}
			}
			// Reached after one or two digits; the non-octal byte just read is pushed back, so
			// "\5x" gives 5 and 'x' is read next.
			InputStream.Seek(-1L, SeekOrigin.Current);
			return value;
		}

		/// <summary>
		/// Returns the same stream as the Stream property, so moving its position changes where the
		/// next token is read.
		/// </summary>
		public Stream BaseStream()
		{
			return InputStream;
		}
	}
}
