using Text;

namespace MacExpertEncodings
{
	/// <summary>
	/// MacExpertEncoding: its glyphs (small capitals, old-style figures, fractions) are none of the
	/// Latin set the other encodings share, so it has no code map to them and no text here.
	/// </summary>
	internal class MacExpertFontEncoding : FontEncodings.BaseEncoding
	{
		protected override int[] GetCodeMap(FontEncodings.BaseEncoding encoding)
		{
			return null;
		}

		public override bool TryGetChars(CharacterCode code, out char[] chars)
		{
			chars = new[] { '\uFFFD' };
			return false;
		}
	}
}
