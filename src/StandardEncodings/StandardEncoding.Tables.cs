/*
 * Builds three code maps once, before StandardEncoding is first used. Each map pairs the Standard
 * character set with PdfDoc, MacRoman or WinAnsi through LatinCharacterSet.CodeMap.
 */
namespace StandardEncodings
{
    using LatinCharacterSet = FontEncodings.LatinCharacterSet;

    internal partial class StandardEncoding
    {
        static StandardEncoding()
        {
            GlyphListMap = LatinCharacterSet.CodeMap(LatinCharacterSet.Standard, LatinCharacterSet.PdfDoc);
            MacRomanMap = LatinCharacterSet.CodeMap(LatinCharacterSet.Standard, LatinCharacterSet.MacRoman);
            WinAnsiMap = LatinCharacterSet.CodeMap(LatinCharacterSet.Standard, LatinCharacterSet.WinAnsi);
        }
    }
}
