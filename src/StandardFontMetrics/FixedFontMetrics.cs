/*
 * Builds and caches horizontal metrics for fonts reported as Type3, read from the font
 * dictionary's FirstChar, LastChar, Widths and FontBBox. GetInstance creates the instance once and
 * stores it on the font. The constructor fills 256 widths divided by 1000. Codes outside
 * FirstChar..LastChar get the descriptor's MissingWidth, or 0. GetBaseEncoding picks the
 * ZapfDingbats, Symbol or standard encoding from the base font name.
 */
using System;
using PdfFont = PdFont;
using PdfIntegers;
using ErrorKinds;
using BaseEncoding = FontEncodings.BaseEncoding;
using FontDictionary = PdFont;
using KeyModels;
using FontDescriptor = FontDescriptors.PdfFontDescriptor;
using FontBoundingBox = FontBoxes.FontBoundingBox;
using FontType = FontTypes.FontType;
using NameObject = Document.Names.NameObject;
using ResourceKeys;
using CharCodeNumber = CharacterCodes.CharacterCodeValue;
using WidthArray = ArrayTypes.WidthArray;

namespace StandardFontMetrics;

internal class FixedFontMetrics : SimpleFonts.FontMetrics
{
	/// <summary>
	/// Stays 0 when the font has no descriptor or the descriptor has no MissingWidth.
	/// </summary>
	private readonly double missingWidth;

	internal static FixedFontMetrics GetInstance(FontDictionary font)
	{
		if (font.GetMetrics() == null)
		{
			font.SetMetrics(new FixedFontMetrics(font));
		}
		return (FixedFontMetrics)font.GetMetrics();
	}

	public override bool IsVertical()
	{
		return false;
	}

	protected override void SetVertical(bool vertical)
	{
	}

	public override string BaseFont
	{
		get
		{
			// Returns a fixed StringLookup message whatever the font dictionary holds.
			return StringLookup.GetMessage(-27373853 ^ -27360965);
		}
	}

	public override FontType Type
	{
		get
		{
			return FontType.Type3;
		}
	}

	public override double GetMissingWidth()
	{
		return this.missingWidth;
	}

	private FixedFontMetrics(FontDictionary font)
	{
		this.fontObject = font;
		CharCodeNumber firstChar = font.FirstChar.AsCharCode();
		if (firstChar == null)
		{
			throw new Exception(StringLookup.GetMessage(1431090206 ^ 1431070464));
		}
		CharCodeNumber lastChar = font.LastChar.AsCharCode();
		if (lastChar == null)
		{
			throw new Exception(StringLookup.GetMessage(-939491779 >> 1 ^ -469701522));
		}
		WidthArray widthArray = font.Widths.AsWidthArray();
		if (widthArray == null)
		{
			throw new Exception(StringLookup.GetMessage(51270771 >> 2 ^ 12797660));
		}
		// Unlike in EncodedFontMetrics, a missing descriptor here is allowed and does not throw.
		FontDescriptor descriptor = font.FontDescriptor;
		this.missingWidth = 0.0;
		if (descriptor != null && descriptor.MissingWidth != null)
		{
			this.missingWidth = descriptor.MissingWidth.AsNumber().ToDouble() / 1000.0;
		}
		this.widths = new double[256];
		for (int i = 0; i < Math.Min(firstChar.GetCharCode(), this.widths.Length); i++)
		{
			this.widths[i] = this.missingWidth;
		}
		// Reads the Widths entry at offset code minus FirstChar, with LastChar clamped to 255 so
		// indexes stay inside the array.
		for (int i = firstChar.GetCharCode(); i <= Math.Min((int)lastChar, this.widths.Length - 1); i++)
		{
			this.widths[i] = widthArray.GetWidth(i - firstChar.GetCharCode()).ToDouble() / 1000.0;
		}
		for (int i = lastChar.GetCharCode() + '\u0001'; i < 256; i++)
		{
			this.widths[i] = this.missingWidth;
		}
		// The box comes from the font dictionary's own FontBBox, not from the descriptor, and its
		// absence throws.
		FontBoundingBox box = font.FontBBox;
		if (box == null)
		{
			throw new Exception(StringLookup.GetMessage(unchecked(-(836421526)) ^ -836375450));
		}
		this.boundingBox = new Rectangle2(box.GetLeft().AsNumber().ToDouble() / 1000.0, box.GetBottom().AsNumber().ToDouble() / 1000.0, box.GetRight().AsNumber().ToDouble() / 1000.0, box.GetTop().AsNumber().ToDouble() / 1000.0);
	}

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
		// Any name other than ZapfDingbats or Symbol, compared without alias resolution, gets the
		// standard encoding.
		return BaseEncoding.GetStandard();
	}
}
