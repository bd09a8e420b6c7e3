using LatinCharacterSet = FontEncodings.LatinCharacterSet;

namespace Encodings
{
    /// <summary>
    /// The shared instance stands for WinAnsiEncoding; its maps come from the Latin set's
    /// WinAnsi codes.
    /// </summary>
    internal partial class CodePageEncoding
    {
        static CodePageEncoding()
        {
            baseByteMap = LatinCharacterSet.CodeMap(LatinCharacterSet.WinAnsi, LatinCharacterSet.PdfDoc);
            macRomanByteMap = LatinCharacterSet.CodeMap(LatinCharacterSet.WinAnsi, LatinCharacterSet.MacRoman);
            alternateByteMap = LatinCharacterSet.CodeMap(LatinCharacterSet.WinAnsi, LatinCharacterSet.Standard);
        }
    }
}
