/*
 * Builds and caches 256-entry glyph width tables and a bounding box for simple horizontal fonts
 * reported as Type1. GetInstance creates one instance per font and stores it on the font through
 * SetMetrics, so later calls reuse it. Create first makes a standard font from a base font and an
 * encoding. For the fourteen standard fonts, the constructor takes built-in widths through
 * GetWidthsForEncoding, which maps each code through Differences or the font's Encoding onto the
 * standard width table. Any other font takes FirstChar, LastChar, Widths and the font descriptor
 * from the font dictionary, with every width and box value divided by 1000.
 */
using System;
using System.Collections.Generic;
using PdfFont = PdFont;
using PdfIntegers;
using ErrorKinds;
using BaseEncoding = FontEncodings.BaseEncoding;
using FontEncodings.Type1;
using StandardFonts;
using KeyModels;
using FontDescriptor = FontDescriptors.PdfFontDescriptor;
using FontBoundingBox = FontBoxes.FontBoundingBox;
using FontType = FontTypes.FontType;
using NameObject = Document.Names.NameObject;
using ResourceKeys;
using CharCodeNumber = CharacterCodes.CharacterCodeValue;
using Symbols;
using WidthArray = ArrayTypes.WidthArray;

namespace FontMetrics;

internal class EncodedFontMetrics : SimpleFonts.FontMetrics
{
	/// <summary>
	/// Width given to codes outside FirstChar..LastChar, already divided by 1000. The standard-font
	/// branches return before setting it, so it stays 0 for them.
	/// </summary>
	private readonly double missingWidth;

	/// <summary>
	/// Creates the metrics only when the font has none yet. The cast assumes that any metrics
	/// already stored on the font are of this class.
	/// </summary>
	internal static EncodedFontMetrics GetInstance(PdfFont font)
	{
		if (font.GetMetrics() == null)
		{
			font.SetMetrics(new EncodedFontMetrics(font));
		}
		return (EncodedFontMetrics)font.GetMetrics();
	}

	public static EncodedFontMetrics Create(CMapOperator baseFont, CMapOperator encoding)
	{
		return EncodedFontMetrics.GetInstance(PdfFont.CreateStandard(baseFont, encoding));
	}

	public override bool IsVertical()
	{
		return false;
	}

	/// <summary>
	/// Left empty because IsVertical always reports horizontal metrics.
	/// </summary>
	protected override void SetVertical(bool vertical)
	{
	}

	public override string BaseFont
	{
		get
		{
			// A font with no BaseFont gets a fixed StringLookup message in place of a name.
			if (this.fontObject.BaseFont == null)
			{
				return StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796571661);
			}
			return this.fontObject.BaseFont.AsName().Name;
		}
	}

	public override FontType Type
	{
		get
		{
			return FontType.Type1;
		}
	}

	public override double GetMissingWidth()
	{
		return this.missingWidth;
	}

	private EncodedFontMetrics(PdfFont font)
	{
		this.fontObject = font;
		NameObject name = font.BaseFont.AsName();
		// A BaseFont that is not a name stops construction with an exception.
		if (name == null)
		{
			throw new Exception(StringLookup.GetMessage(379899479 ^ 379854815));
		}
		// Each check compares the name after ResolveAlias. The first match sets the width table
		// and a box already in text-space units, then returns, so missingWidth keeps its default
		// of 0.
		if (name.ResolveAlias().Symbol == CMapOperator.Helvetica)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.HelveticaWidths, BaseEncoding.GetStandard(), StandardFontWidths.HelveticaNamedWidths);
			this.boundingBox = new Rectangle2(-0.166, -0.225, 1.0, 0.931);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaOblique)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.HelveticaObliqueWidths, BaseEncoding.GetStandard(), StandardFontWidths.HelveticaObliqueNamedWidths);
			this.boundingBox = new Rectangle2(-0.17, -0.225, 1.116, 0.931);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaBold)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.HelveticaBoldWidths, BaseEncoding.GetStandard(), StandardFontWidths.HelveticaBoldNamedWidths);
			this.boundingBox = new Rectangle2(-0.17, -0.228, 1.003, 0.962);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaBoldOblique)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.HelveticaBoldObliqueWidths, BaseEncoding.GetStandard(), StandardFontWidths.HelveticaBoldObliqueNamedWidths);
			this.boundingBox = new Rectangle2(-0.174, -0.228, 1.114, 0.962);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.Courier)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.CourierWidths, BaseEncoding.GetStandard(), StandardFontWidths.CourierNamedWidths);
			this.boundingBox = new Rectangle2(-0.023, -0.25, 0.715, 0.805);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierBold)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.CourierBoldWidths, BaseEncoding.GetStandard(), StandardFontWidths.CourierBoldNamedWidths);
			this.boundingBox = new Rectangle2(-0.113, -0.25, 0.749, 0.801);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierBoldOblique)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.CourierBoldObliqueWidths, BaseEncoding.GetStandard(), StandardFontWidths.CourierBoldObliqueNamedWidths);
			this.boundingBox = new Rectangle2(-0.057, -0.25, 0.869, 0.801);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierOblique)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.CourierObliqueWidths, BaseEncoding.GetStandard(), StandardFontWidths.CourierObliqueNamedWidths);
			this.boundingBox = new Rectangle2(-0.027, -0.25, 0.849, 0.805);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesBold)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.TimesBoldWidths, BaseEncoding.GetStandard(), StandardFontWidths.TimesBoldNamedWidths);
			this.boundingBox = new Rectangle2(-0.168, -0.218, 1.0, 0.935);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesBoldItalic)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.TimesBoldItalicWidths, BaseEncoding.GetStandard(), StandardFontWidths.TimesBoldItalicNamedWidths);
			this.boundingBox = new Rectangle2(-0.2, -0.218, 0.996, 0.921);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesItalic)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.TimesItalicWidths, BaseEncoding.GetStandard(), StandardFontWidths.TimesItalicNamedWidths);
			this.boundingBox = new Rectangle2(-0.169, -0.217, 1.01, 0.883);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesRoman)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.TimesRomanWidths, BaseEncoding.GetStandard(), StandardFontWidths.TimesRomanNamedWidths);
			this.boundingBox = new Rectangle2(-0.168, -0.218, 1.0, 0.898);
			return;
		}
		// Symbol and ZapfDingbats pass their own built-in encodings as the base for index lookup,
		// instead of the standard encoding.
		if (name.ResolveAlias().Symbol == CMapOperator.Symbol)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.SymbolWidths, BaseEncoding.GetSymbol(), StandardFontWidths.SymbolNamedWidths);
			this.boundingBox = new Rectangle2(-0.18, -0.293, 1.09, 1.01);
			return;
		}
		if (name.ResolveAlias().Symbol == CMapOperator.ZapfDingbats)
		{
			this.widths = this.GetWidthsForEncoding(StandardFontWidths.ZapfDingbatsWidths, BaseEncoding.GetZapfDingbats(), StandardFontWidths.ZapfDingbatsNamedWidths);
			this.boundingBox = new Rectangle2(-0.001, -0.143, 0.981, 0.82);
			return;
		}
		// Fonts that are not standard must supply FirstChar, LastChar, Widths and a descriptor,
		// and each missing one throws.
		CharCodeNumber firstChar = font.FirstChar.AsCharCode();
		if (firstChar == null)
		{
			throw new Exception(StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376131443));
		}
		CharCodeNumber lastChar = font.LastChar.AsCharCode();
		if (lastChar == null)
		{
			throw new Exception(StringLookup.GetMessage(-1344859039 << 2 ^ -1084456018));
		}
		WidthArray widthArray = font.Widths.AsWidthArray();
		if (widthArray == null)
		{
			throw new Exception(StringLookup.GetMessage(~-1938878813 ^ 1938826022));
		}
		FontDescriptor descriptor = font.FontDescriptor;
		if (descriptor == null)
		{
			throw new Exception(StringLookup.GetMessage(1082718080 ^ 1082664262));
		}
		// A MissingWidth of 250, for example, becomes 0.25. When the descriptor has no
		// MissingWidth, the value is 0.
		this.missingWidth = ((descriptor.MissingWidth == null) ? 0.0 : descriptor.MissingWidth.AsNumber().ToDouble() / 1000.0);
		this.widths = new double[256];
		// Codes below FirstChar get missingWidth. Math.Min keeps a FirstChar above 255 inside the
		// array.
		for (int i = 0; i < Math.Min(firstChar.GetCharCode(), this.widths.Length); i++)
		{
			this.widths[i] = this.missingWidth;
		}
		// Each code reads the Widths entry at offset code minus FirstChar, with LastChar clamped
		// to 255. For example, with FirstChar 32, code 65 reads entry 33, and a value of 600 there
		// is stored as 0.6.
		for (int i = firstChar.GetCharCode(); i <= Math.Min((int)lastChar, this.widths.Length - 1); i++)
		{
			this.widths[i] = widthArray.GetWidth(i - firstChar.GetCharCode()).ToDouble() / 1000.0;
		}
		// Codes after LastChar get missingWidth. When LastChar is 255 or higher, this loop runs
		// zero times.
		for (int i = lastChar.GetCharCode() + '\u0001'; i < 256; i++)
		{
			this.widths[i] = this.missingWidth;
		}
		FontBoundingBox box = descriptor.FontBBox;
		if (box == null)
		{
			throw new Exception(StringLookup.GetMessage(-1562532477 ^ -1562544701));
		}
		// The descriptor's FontBBox is passed in left, bottom, right, top order, each value
		// divided by 1000.
		this.boundingBox = new Rectangle2(box.GetLeft().AsNumber().ToDouble() / 1000.0, box.GetBottom().AsNumber().ToDouble() / 1000.0, box.GetRight().AsNumber().ToDouble() / 1000.0, box.GetTop().AsNumber().ToDouble() / 1000.0);
	}

	/// <summary>
	/// For each of the 256 codes, a Differences entry takes priority. Its glyph name gives a
	/// standard code, which the Unicode base encoding maps to an index into standardWidths. When
	/// that chain yields -1, the code falls back to namedWidths by glyph name, then to the name's
	/// position in baseEncoding, and otherwise to 0. Codes without a Differences entry map through
	/// the font's Encoding straight into baseEncoding, and use the same name-based fallback when
	/// that mapping fails.
	/// </summary>
	private double[] GetWidthsForEncoding(double[] standardWidths, BaseEncoding baseEncoding, Dictionary<EntryKey, double> namedWidths)
	{
		double[] result = new double[256];
		// The ushort counter stops after 255, so result is filled for every code from 0 to 255.
		for (ushort code = 0; code < 256; code += '\u0001')
		{
			if (this.GetDifferences() != null && this.GetDifferences().ContainsCode(code))
			{
				EntryKey glyphName = EntryKey.Get(this.GetDifferences().GetGlyphName(code));
				int standardCode = Type1FontEncoding.GetCode(glyphName);
				int index;
				if (standardCode != -1)
				{
					// Returns -1 when the glyph's standard code has no place in this base
					// encoding. The code then falls through to the name-based lookup below instead
					// of continuing.
					index = BaseEncoding.GetUnicode().MapCode(baseEncoding, (ushort)standardCode);
					if (index != -1)
					{
						result[code] = standardWidths[index];
						continue;
					}
				}
				// Name-keyed widths take precedence over the name's position in the base encoding.
				// A name found in neither gets width 0.
				if (namedWidths.ContainsKey(glyphName))
				{
					result[code] = namedWidths[glyphName];
				}
				else
				{
					index = baseEncoding.IndexOf(glyphName);
					result[code] = ((index == -1) ? 0.0 : standardWidths[index]);
				}
			}
			else
			{
				// Maps the code through the font's own Encoding into the base encoding's indexing.
				// -1 means the code has no direct counterpart there.
				int index = this.Encoding.MapCode(baseEncoding, code);
				if (index == -1)
				{
					EntryKey glyphName = this.Encoding.GetName(code);
					if (namedWidths.ContainsKey(glyphName))
					{
						result[code] = namedWidths[glyphName];
					}
					else
					{
						index = baseEncoding.IndexOf(glyphName);
						result[code] = ((index == -1) ? 0.0 : standardWidths[index]);
					}
				}
				else
				{
					result[code] = standardWidths[index];
				}
			}
		}
		return result;
	}

	/// <summary>
	/// ZapfDingbats and Symbol are matched on the raw name without ResolveAlias. The twelve
	/// Helvetica, Courier and Times variants are matched after alias resolution and get the
	/// standard encoding. Any other font returns null.
	/// </summary>
	protected override BaseEncoding GetBaseEncoding()
	{
		NameObject name = this.fontObject.BaseFont.AsName();
		if (name.Symbol == CMapOperator.ZapfDingbats)
		{
			return BaseEncoding.GetZapfDingbats();
		}
		if (name.Symbol == CMapOperator.Symbol)
		{
			return BaseEncoding.GetSymbol();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.Helvetica)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaOblique)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaBold)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.HelveticaBoldOblique)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.Courier)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierBold)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierBoldOblique)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.CourierOblique)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesBold)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesBoldItalic)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesItalic)
		{
			return BaseEncoding.GetStandard();
		}
		if (name.ResolveAlias().Symbol == CMapOperator.TimesRoman)
		{
			return BaseEncoding.GetStandard();
		}
		return null;
	}
}
