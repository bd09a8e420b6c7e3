/*
 * Holds static tables for a single-byte encoding whose codes run below 256: chars gives the
 * character for each byte, glyphs gives the glyph entry for each code, and there are code maps for
 * each target encoding. Initialize builds the reverse lookups codeByGlyph and byteByChar from
 * those arrays. GetCode, EncodeString, CanEncode and GetByteCode read those lookups. Decoding and
 * the forward lookups read the arrays directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Text;
using Symbols;
using ResourceKeys;

namespace FontEncodings.Type1
{
	internal partial class Type1FontEncoding : FontEncodings.BaseEncoding
	{
		private static readonly int[] macRomanCodeMap;
		private static readonly int[] standardCodeMap;
		private static readonly int[] winAnsiCodeMap;
		private static readonly EntryKey[] glyphs;
		private static Dictionary<EntryKey, ushort> codeByGlyph;
		private static bool isInitialized;
		private static readonly Dictionary<char, byte> byteByChar;
		private static readonly char[] chars;

		internal Type1FontEncoding() : base()
		{
		}

		public static void Initialize()
		{
			codeByGlyph = new Dictionary<EntryKey, ushort>();
			for (int i = 0; i < glyphs.Length; i++)
			{
				if (!glyphs[i].IsEmpty())
				{
					// Dictionary.Add throws if the same non-empty glyph appears at two codes. A
					// second call to Initialize rebuilds this map from scratch.
					codeByGlyph.Add(glyphs[i], (ushort)i);
				}
			}

			for (int i = 0; i < chars.Length; i++)
			{
				// Only the first index of a repeated character is kept: a character at both 32 and
				// 160 encodes to 32. Entries already present are skipped, so repeat calls leave
				// this map unchanged.
				if (!byteByChar.ContainsKey(chars[i]))
				{
					byteByChar.Add(chars[i], (byte)i);
				}
			}

			isInitialized = true;
		}

		public override bool TryGetChars(CharacterCode code, out char[] result)
		{
			uint cid = code.Decimal;
			if (cid < 256)
			{
				// Every code below 256 succeeds with the character from chars, without consulting
				// glyphs.
				result = new[] { chars[cid] };
				return true;
			}

			result = new[] { '\uFFFD' };
			return false;
		}

		protected override int[] GetCodeMap(FontEncodings.BaseEncoding encoding)
		{
			if ((object)encoding != (object)GetStandardEncoding())
			{
				if ((object)encoding != (object)MacRomanEncoding)
				{
					if ((object)encoding != (object)WinAnsiEncoding)
					{
						return null;
					}

					return winAnsiCodeMap;
				}

				return macRomanCodeMap;
			}

			return standardCodeMap;
		}

		public static string DecodeBytes(byte[] bytes)
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < bytes.Length; i++)
			{
				builder.Append(chars[bytes[i]]);
			}

			string text = builder.ToString();
			// Drops the last character for as long as the text ends with the string StringLookup
			// returns, removing one character per pass.
			while (text.EndsWith(StringLookup.GetMessage(1188957657 ^ 1188998901), StringComparison.Ordinal))
			{
				text = text.Substring(0, text.Length - 1);
			}

			return text;
		}

		public static string DecodeRange(byte[] bytes, int offset, int count)
		{
			StringBuilder builder = new StringBuilder();
			// Reads bytes from offset through offset + count - 1; for offset 4 and count 3 that is
			// indices 4, 5 and 6.
			for (int i = offset; i < offset + count; i++)
			{
				builder.Append(chars[bytes[i]]);
			}

			string text = builder.ToString();
			while (text.EndsWith(StringLookup.GetMessage(1092819587 ^ 1092860335), StringComparison.Ordinal))
			{
				text = text.Substring(0, text.Length - 1);
			}

			return text;
		}

		public static byte[] EncodeString(string text)
		{
			byte[] result = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
			{
				byte code;
				if (byteByChar.TryGetValue(text[i], out code))
				{
					result[i] = code;
				}
				else
				{
					// The first character that has no byte aborts the whole encoding, and the
					// message includes the full input text.
					throw new Exception(string.Concat(StringLookup.GetMessage(-1189049083 ^ -1188969291), text, StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376223599)));
				}
			}

			return result;
		}

		public static bool CanEncode(string value)
		{
			string text = value;
			// Runs the same per-character test as EncodeString but without throwing; an empty
			// string returns true.
			for (int i = 0; i < text.Length; i++)
			{
				char character = text[i];
				if (!byteByChar.ContainsKey(character))
				{
					return false;
				}
			}

			return true;
		}

		public static string ToUnicode(ushort characterCode)
		{
			if (characterCode >= 256)
			{
				throw new Exception(StringLookup.GetMessage(-637775386 ^ -637705424));
			}

			return new string(chars[characterCode], 1);
		}

		public static EntryKey GetGlyph(ushort code)
		{
			if (code >= 256)
			{
				throw new Exception(StringLookup.GetMessage(-342315291 ^ -342254541));
			}

			return glyphs[code];
		}

		public static int GetCode(EntryKey glyph)
		{
			ushort code;
			if (codeByGlyph.TryGetValue(glyph, out code))
			{
				return code;
			}

			// A result of -1 means the glyph has no code, the same convention GetByteCode uses for
			// characters.
			return -1;
		}

		public static int GetByteCode(char character)
		{
			byte code;
			if (byteByChar.TryGetValue(character, out code))
			{
				return code;
			}

			return -1;
		}
	}
}
