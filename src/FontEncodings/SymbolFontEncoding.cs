/*
 * Converts character codes by way of the glyph list encoding, and reports which static code map
 * serves a given target encoding.
 */
using System;
using Text;

namespace FontEncodings
{
	internal partial class SymbolFontEncoding : FontEncodings.BaseEncoding
	{
		private static readonly int[] glyphListCodeMap;
		private static readonly int[] standardCodeMap;
		private static readonly int[] winAnsiCodeMap;

		internal SymbolFontEncoding() : base()
		{
		}

		protected override int[] GetCodeMap(FontEncodings.BaseEncoding encoding)
		{
			// Casting to object makes each test a reference comparison, and any other encoding
			// gets null.
			if ((object)encoding != (object)GetGlyphList())
			{
				if ((object)encoding != (object)GetStandardEncoding())
				{
					if ((object)encoding != (object)WinAnsiEncoding)
					{
						return null;
					}

					return winAnsiCodeMap;
				}

				return standardCodeMap;
			}

			return glyphListCodeMap;
		}

		public override bool TryGetChars(CharacterCode code, out char[] chars)
		{
			uint cid = code.Decimal;
			if (cid < 256)
			{
				int result = ConvertCode(GetGlyphList(), (ushort)cid);
				// A result of -1 from ConvertCode means there is no mapping, so the code falls
				// through to U+FFFD and false.
				if (result != -1)
				{
					return GetGlyphList().TryGetChars(new CharacterCode((uint)result, 1), out chars);
				}
			}

			chars = new[] { '\uFFFD' };
			return false;
		}
	}
}
