using LatinCharacterSet = FontEncodings.LatinCharacterSet;

namespace FontEncodings
{
	/// <summary>
	/// The shared instance stands for MacRomanEncoding; its maps come from the Latin set's
	/// MacRoman codes.
	/// </summary>
	internal partial class SymbolFontEncoding
	{
		static SymbolFontEncoding()
		{
			glyphListCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.MacRoman, LatinCharacterSet.PdfDoc);
			standardCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.MacRoman, LatinCharacterSet.Standard);
			winAnsiCodeMap = LatinCharacterSet.CodeMap(LatinCharacterSet.MacRoman, LatinCharacterSet.WinAnsi);
		}
	}
}
