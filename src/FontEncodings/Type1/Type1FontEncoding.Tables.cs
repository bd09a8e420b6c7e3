using System.Collections.Generic;
using LatinCharacterSet = FontEncodings.LatinCharacterSet;

namespace FontEncodings.Type1
{
	/// <summary>
	/// The shared glyph list is PDFDocEncoding: every Latin glyph has a code in it, so the other
	/// encodings convert through it. Codes below 24 stand for the control characters of the same
	/// value; codes with no glyph give U+0000.
	/// </summary>
	internal partial class Type1FontEncoding
	{
		static Type1FontEncoding()
		{
			glyphs = LatinCharacterSet.PdfDoc;
			chars = new char[256];
			for (int code = 0; code < 256; code++)
			{
				if (!glyphs[code].IsEmpty())
				{
					chars[code] = LatinCharacterSet.Unicode[glyphs[code].Name];
				}
				else if (code < 24)
				{
					chars[code] = (char)code;
				}
			}
			byteByChar = new Dictionary<char, byte>();
			standardCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.PdfDoc, LatinCharacterSet.Standard);
			macRomanCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.PdfDoc, LatinCharacterSet.MacRoman);
			winAnsiCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.PdfDoc, LatinCharacterSet.WinAnsi);
			Initialize();
		}
	}
}
