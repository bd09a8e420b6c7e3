/*
 * Maps character codes below 256 to glyph entries and text, using two tables a subclass supplies:
 * GetGlyphs, an array indexed by code, and GetCodeMap, a dictionary from glyph back to code. Each
 * code lookup checks the 256 limit before indexing the array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Text;
using Symbols;
using ResourceKeys;

namespace FontEncodings.Glyphs
{
	internal abstract class GlyphListEncoding : FontEncodings.BaseEncoding
	{
		protected abstract EntryKey[] GetGlyphs();

		protected abstract Dictionary<EntryKey, ushort> GetCodeMap();

		/// <summary>
		/// Returns null for every target encoding, so no code-to-code map is offered.
		/// </summary>
		protected override int[] GetCodeMap(FontEncodings.BaseEncoding encoding)
		{
			return null;
		}

		public override string ToUnicode(ushort[] characterCodes)
		{
			StringBuilder builder = new StringBuilder();
			foreach (ushort characterCode in characterCodes)
			{
				// The first code of 256 or more throws, and the text built so far is discarded.
				if (characterCode >= 256)
				{
					throw new Exception(StringLookup.GetMessage(2076390308 ^ 2076311922));
				}

				EntryKey glyph = GetGlyphs()[characterCode];
				// Codes whose glyph entry is empty add nothing to the result.
				if (!glyph.IsEmpty())
				{
					builder.Append(glyph.GetChars());
				}
			}

			return builder.ToString();
		}

		public override string ToUnicode(ushort characterCode)
		{
			if (characterCode >= 256)
			{
				throw new Exception(StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043144575));
			}

			EntryKey glyph = GetGlyphs()[characterCode];
			if (!glyph.IsEmpty())
			{
				return new string(glyph.GetChars());
			}

			return "";
		}

		public override bool TryGetChars(CharacterCode code, out char[] chars)
		{
			uint cid = code.Decimal;
			if (cid < 256)
			{
				EntryKey glyph = GetGlyphs()[(ushort)cid];
				if (!glyph.IsEmpty())
				{
					chars = glyph.GetChars();
					return true;
				}
			}

			// Codes of 256 or more, or codes with an empty glyph, yield U+FFFD and false.
			chars = new[] { '\uFFFD' };
			return false;
		}

		public override EntryKey GetCharacterName(ushort code)
		{
			if (code >= 256)
			{
				throw new Exception(StringLookup.GetMessage(-33492736 ^ -33438762));
			}

			return GetGlyphs()[code];
		}

		public override int GetCode2(EntryKey glyph)
		{
			if (GetCodeMap().ContainsKey(glyph))
			{
				return GetCodeMap()[glyph];
			}

			return -1;
		}
	}
}
