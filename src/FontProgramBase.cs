using CharacterMapping;
using ErrorKinds;
using FontTypes;
using ObjectTypes;
using Text;

/// <summary>
/// A font as the text of a page uses it: conversions between the string bytes, character codes,
/// code values (code or CID), and Unicode text, plus widths in text space units (glyph units
/// divided by 1000). Each Try method fills its out value even when it fails.
/// </summary>
internal abstract class FontProgramBase
{
	public PdFont Source { get; protected set; }

	public PdFont Font => Source;

	/// <summary>
	/// The font's ToUnicode CMap, parsed on first use.
	/// </summary>
	protected CharacterMap ToUnicodeMap { get; set; }

	/// <summary>
	/// Widths indexed by code value: the byte for a simple font, the CID for a CID font.
	/// </summary>
	public double[] GlyphWidths { get; protected set; }

	public Rectangle2 FontBox { get; protected set; }

	public abstract bool IsEmbedded { get; protected set; }

	public abstract string BaseFont { get; }

	public abstract FontType Type { get; }

	public virtual double DefaultWidth => 0d;

	public virtual double? Ascent => null;

	public virtual double? Descent => null;

	public virtual bool IsVertical() => false;

	/// <summary>
	/// The wrapper for a font dictionary: a CID font wrapper for a composite font, Type 3 metrics
	/// for a Type 3 font, the built-in metrics for a standard font that leaves out its widths or
	/// descriptor, and the font's own widths otherwise. Each font dictionary gets one wrapper.
	/// </summary>
	public static FontProgramBase FromPdFont(PdFont font)
	{
		if (font.IsComposite())
		{
			return PdfFontWrappers.CidFontWrapper.GetOrCreate(font);
		}
		if (font.Subtype == KeyModels.CMapOperator.Type3)
		{
			return StandardFontMetrics.FixedFontMetrics.GetInstance(font);
		}
		if (font.Widths == null || font.FontDescriptor == null)
		{
			return FontMetrics.EncodedFontMetrics.GetInstance(font);
		}
		return Pdf.Fonts.Metrics.SimpleFontMetrics.ForFont(font);
	}

	public PdfObject FontObject() => Source.GetPdfObject();

	public PdFont GetFontObject() => Source;

	public bool iac4Eiaqjpo() => Source.IsComposite();

	/// <summary>
	/// A subset font's name starts with six capital letters and a plus sign, as in ABCDEF+Name.
	/// </summary>
	public bool IsSubsetFont()
	{
		string name = BaseFont;
		if (name == null || name.Length < 7 || name[6] != '+')
		{
			return false;
		}
		for (int i = 0; i < 6; i++)
		{
			if (name[i] < 'A' || name[i] > 'Z')
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The width of the glyph a code shows; code values beyond the widths get the default width.
	/// </summary>
	public virtual double GetWidth(CharacterCode code)
	{
		TryCharCodeToUInt(code, out uint value);
		if (GlyphWidths == null || value >= GlyphWidths.Length)
		{
			return DefaultWidth;
		}
		return GlyphWidths[value];
	}

	public bool DecodeCharacters(byte[] bytes, out CharacterCode[] codes) => TryBytesToCharCodes(bytes, out codes);

	public bool TryGetUnicode(byte[] bytes, out string text) => TryBytesToString(bytes, out text);

	public bool ToUnicode(CharacterCode[] codes, out string text) => TryCharCodesToString(codes, out text);

	public abstract bool TryBytesToCharCodes(byte[] bytes, out CharacterCode[] codes);

	public abstract bool TryUIntsToCharCodes(uint[] values, out CharacterCode[] codes);

	public abstract bool TryUIntToCharCode(uint value, out CharacterCode code);

	public abstract bool TryStringToCharCodes(string text, out CharacterCode[] codes);

	public abstract bool TryCharToCharCode(char character, out CharacterCode code);

	public abstract bool TryCharCodesToBytes(CharacterCode[] codes, out byte[] bytes);

	public abstract bool TryCharCodeToBytes(CharacterCode code, out byte[] bytes);

	public abstract bool TryCharCodesToUInts(CharacterCode[] codes, out uint[] values);

	public abstract bool TryCharCodeToUInt(CharacterCode code, out uint value);

	public abstract bool TryCharCodesToString(CharacterCode[] codes, out string text);

	public abstract bool TryCharCodeToChars(CharacterCode code, out char[] chars);

	public abstract bool TryUIntsToBytes(uint[] values, out byte[] bytes);

	public abstract bool TryUIntToByte(uint value, out byte[] bytes);

	public abstract bool TryUIntsToString(uint[] values, out string text);

	public abstract bool TryUIntToChars(uint value, out char[] chars);

	public abstract bool TryBytesToUInts(byte[] bytes, out uint[] values);

	public abstract bool TryStringToUInts(string text, out uint[] values);

	public abstract bool TryCharToUInt(char character, out uint value);

	public abstract bool TryStringToBytes(string text, out byte[] bytes);

	public bool Encode(string text, out byte[] bytes) => TryStringToBytes(text, out bytes);

	public abstract bool TryCharToBytes(char character, out byte[] bytes);

	public abstract bool TryBytesToString(byte[] bytes, out string text);
}
