using ArrayTypes;
using BuiltInEncodings;
using CidFontDictionaries;
using CMapEncodings;
using DictionaryTypes;
using Document.Names;
using Encodings;
using FontBoxes;
using FontDescriptors;
using FontEncodings;
using KeyModels;
using ObjectTypes;

/// <summary>
/// A font dictionary of a page's resources, read entry by entry; it also holds the font wrapper
/// built for it, so each font is read once.
/// </summary>
internal class PdFont
{
	private readonly DictionaryObject dictionary;

	private object fontProgram;

	private PdFont(DictionaryObject dictionary)
	{
		this.dictionary = dictionary;
	}

	public static PdFont CreateFromPOS(PdfObject font)
	{
		return new PdFont(font.AsDictionary());
	}

	/// <summary>
	/// A Type 1 font dictionary naming one of the standard fonts, with the named encoding when
	/// one is given.
	/// </summary>
	public static PdFont CreateStandard(CMapOperator baseFont, CMapOperator encoding)
	{
		DictionaryObject dictionary = new DictionaryObject();
		dictionary.Add(CMapOperator.Type, new NameObject(CMapOperator.Font));
		dictionary.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Type1));
		dictionary.Add(CMapOperator.BaseFont, new NameObject(baseFont));
		if (encoding != null)
		{
			dictionary.Add(CMapOperator.Encoding2, new NameObject(encoding));
		}
		return new PdFont(dictionary);
	}

	public DictionaryObject GetPdfObject() => dictionary;

	public CMapOperator Subtype => dictionary.LookupName(CMapOperator.Subtype)?.Symbol;

	public bool IsComposite() => Subtype == CMapOperator.Type0;

	public PdfObject BaseFont => dictionary.Get(CMapOperator.BaseFont);

	public PdfObject FirstChar => dictionary.Get(CMapOperator.FirstChar);

	public PdfObject LastChar => dictionary.Get(CMapOperator.LastChar);

	public PdfObject Widths => dictionary.Get(CMapOperator.Widths);

	public PdfFontDescriptor FontDescriptor => PdfFontDescriptor.CreateFromPOS(dictionary.LookupDictionary(CMapOperator.FontDescriptor));

	/// <summary>
	/// A Type 3 font's own FontBBox.
	/// </summary>
	public FontBoundingBox FontBBox => FontBoundingBox.CreateFromPOS(dictionary.LookupArray(CMapOperator.FontBBox));

	public IndirectReference ToUnicode
	{
		get
		{
			PdfObject value = dictionary.Get(CMapOperator.ToUnicode);
			return value == null || value.IsName() ? null : IndirectReference.CreateFromPOS(value);
		}
		set
		{
			dictionary.Set(CMapOperator.ToUnicode, value?.GetValue());
		}
	}

	/// <summary>
	/// A composite font's Encoding is a CMap name or an embedded CMap stream; a simple font's is
	/// an encoding name or an encoding dictionary with Differences.
	/// </summary>
	public EncodingBase Encoding
	{
		get
		{
			PdfObject value = dictionary.Get(CMapOperator.Encoding2);
			if (value == null)
			{
				return null;
			}
			if (IsComposite())
			{
				return value.IsName() ? new CMapEncoding(value) : new BuiltInEncoding(value);
			}
			if (value.IsName())
			{
				return new NamedEncoding(value);
			}
			return value.HasDictionary() ? new DifferencesEncoding(value) : null;
		}
	}

	/// <summary>
	/// The first entry of a composite font's DescendantFonts, or null.
	/// </summary>
	public CidFontDictionary GetDescendantFont()
	{
		WidthArray fonts = dictionary.LookupArray(CMapOperator.DescendantFonts);
		if (fonts == null || fonts.Count == 0)
		{
			return null;
		}
		return CidFontDictionary.CreateFromPOS(fonts.GetDictionary(0));
	}

	public object GetFontProgram() => fontProgram;

	public void SetFontProgram(object program) => fontProgram = program;

	public object GetMetrics() => GetFontProgram();

	public void SetMetrics(object metrics) => SetFontProgram(metrics);
}
