/*
 * Interns PDF names in a process-wide concurrent table so that each distinct text has exactly one
 * CMapOperator, and converts names to and from bytes and their written form. Get is the only path
 * to the private constructor. FromBytes decodes name bytes as ISO 8859-1 and goes through Get,
 * while GetBytes and WriteTo encode the text back the same way, with WriteTo escaping bytes as
 * needed. Every static CMapOperator field here and in the other partial files is set by Get during
 * type initialization. Fields with the same text, such as S, Style and GroupSubtype, are one
 * shared instance.
 */
using System.Collections.Concurrent;
using System.Text;
using ContentWriting;

namespace KeyModels
{
	/// <summary>
	/// Interned PDF name: one instance per name, so names compare by reference. The text holds one
	/// char per name byte (ISO 8859-1), so any name read from a file writes back unchanged.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("/{Name}")]
	internal sealed partial class CMapOperator
	{
		/// <summary>
		/// Held apart so that it exists before any static name of any partial file is interned,
		/// whatever order the files' initializers run in.
		/// </summary>
		private static class SymbolTable
		{
			/// <summary>
			/// GetOrAdd may run the factory on several threads for the same new text, but only one
			/// instance is stored and every caller gets that stored one, so interning holds under
			/// concurrent Get calls.
			/// </summary>
			internal static readonly ConcurrentDictionary<string, CMapOperator> Symbols = new ConcurrentDictionary<string, CMapOperator>();
		}

		/// <summary>
		/// Code page 28591 maps each char from 0 to 255 to the byte of the same value and back, so
		/// FromBytes followed by GetBytes returns the input bytes unchanged.
		/// </summary>
		private static readonly Encoding latin1 = Encoding.GetEncoding(28591);

		private readonly string name;

		/// <summary>
		/// Private, so only Get makes instances and no two instances share a text.
		/// </summary>
		private CMapOperator(string name)
		{
			this.name = name;
		}

		public string Name => name;

		/// <summary>
		/// Returns the stored instance for the text, or stores a new one. Get("Type") called twice
		/// yields the same reference, so == on names compares their text. A null text throws
		/// ArgumentNullException from the dictionary; an empty text is interned like any other.
		/// </summary>
		public static CMapOperator Get(string name)
		{
			return SymbolTable.Symbols.GetOrAdd(name, text => new CMapOperator(text));
		}

		/// <summary>
		/// Each byte becomes the char of the same value, so hex bytes 41 E9 become the text "Aé"
		/// and, through Get, the same instance any other holder of that text has.
		/// </summary>
		public static CMapOperator FromBytes(byte[] bytes)
		{
			return Get(latin1.GetString(bytes));
		}

		/// <summary>
		/// Returns a new array on each call, one byte per char, the reverse of FromBytes.
		/// </summary>
		public byte[] GetBytes()
		{
			return latin1.GetBytes(name);
		}

		/// <summary>
		/// Writes "/" and the name; bytes outside the regular printable range, "#" and the
		/// delimiters are written as "#" and two hex digits.
		/// </summary>
		public void WriteTo(IContentWriter writer)
		{
			// 47 is the slash that opens every written name; an empty text is written as a lone
			// slash.
			writer.WriteByte(47);
			foreach (byte b in GetBytes())
			{
				// The escaped bytes are those below 33 (space and controls), those above 126, 35
				// itself so that a literal # is not read as an escape, and the listed delimiters.
				// For example, the text "A B" writes /A#20B and "a#b" writes /a#23b.
				if (b < 33 || b > 126 || b == 35 || "()<>[]{}/%".IndexOf((char)b) >= 0)
				{
					writer.WriteByte(35);
					// The high four bits pick the first hex digit and the low four bits the
					// second, so byte 0xE9 gives E then 9, written as #E9.
					writer.WriteByte((byte)"0123456789ABCDEF"[b >> 4]);
					writer.WriteByte((byte)"0123456789ABCDEF"[b & 15]);
				}
				else
				{
					// Only printable ASCII that is neither # nor a delimiter reaches this branch,
					// so the written name is all printable ASCII.
					writer.WriteByte(b);
				}
			}
		}

		/// <summary>
		/// Returns the bare text, without the slash or the # escapes that WriteTo adds.
		/// </summary>
		public override string ToString() => name;

		/// <summary>
		/// PrimaryKey in the structure partial returns this instance, and SecondaryKey returns
		/// Subtype.
		/// </summary>
		public static readonly CMapOperator Type = Get("Type");

		public static readonly CMapOperator Subtype = Get("Subtype");

		public static readonly CMapOperator Prev = Get("Prev");

		public static readonly CMapOperator Index = Get("Index");

		public static readonly CMapOperator FontDescriptor = Get("FontDescriptor");

		public static readonly CMapOperator DeviceRGB = Get("DeviceRGB");

		public static readonly CMapOperator DeviceGray = Get("DeviceGray");

		public static readonly CMapOperator DeviceCMYK = Get("DeviceCMYK");

		public static readonly CMapOperator CIDSystemInfo = Get("CIDSystemInfo");

		public static readonly CMapOperator ZapfDingbats = Get("ZapfDingbats");

		public static readonly CMapOperator W = Get("W");

		public static readonly CMapOperator Symbol = Get("Symbol");

		public static readonly CMapOperator Size = Get("Size");

		public static readonly CMapOperator Parent = Get("Parent");

		public static readonly CMapOperator Kids = Get("Kids");

		public static readonly CMapOperator DescendantFonts = Get("DescendantFonts");

		public static readonly CMapOperator Columns = Get("Columns");

		public static readonly CMapOperator ColorSpace = Get("ColorSpace");

		public static readonly CMapOperator XRefStm = Get("XRefStm");

		public static readonly CMapOperator XRef = Get("XRef");

		public static readonly CMapOperator Width = Get("Width");

		public static readonly CMapOperator Tx = Get("Tx");

		public static readonly CMapOperator TrueType = Get("TrueType");

		public static readonly CMapOperator T = Get("T");

		public static readonly CMapOperator Supplement = Get("Supplement");

		public static readonly CMapOperator Sig = Get("Sig");

		public static readonly CMapOperator Root = Get("Root");

		public static readonly CMapOperator OCProperties = Get("OCProperties");

		public static readonly CMapOperator Registry = Get("Registry");

		public static readonly CMapOperator Predictor = Get("Predictor");

		public static readonly CMapOperator Pattern = Get("Pattern");

		public static readonly CMapOperator Ordering = Get("Ordering");

		public static readonly CMapOperator Opt = Get("Opt");

		public static readonly CMapOperator Configs = Get("Configs");

		public static readonly CMapOperator Length = Get("Length");

		public static readonly CMapOperator Interpolate = Get("Interpolate");

		public static readonly CMapOperator Intent = Get("Intent");

		public static readonly CMapOperator ImageMask = Get("ImageMask");

		public static readonly CMapOperator Height = Get("Height");

		public static readonly CMapOperator FontFile3 = Get("FontFile3");

		public static readonly CMapOperator FontFile2 = Get("FontFile2");

		public static readonly CMapOperator Filter = Get("Filter");

		/// <summary>
		/// DefaultConfig holds the text D, so it is the same instance as ShortDecode, and a check
		/// against one matches the other.
		/// </summary>
		public static readonly CMapOperator DefaultConfig = Get("D");

		public static readonly CMapOperator DecodeParms = Get("DecodeParms");

		public static readonly CMapOperator Decode = Get("Decode");

		public static readonly CMapOperator Ch = Get("Ch");

		public static readonly CMapOperator CIDFontType2 = Get("CIDFontType2");

		public static readonly CMapOperator Btn = Get("Btn");

		public static readonly CMapOperator BitsPerComponent = Get("BitsPerComponent");

		/// <summary>
		/// AutoState holds AS and WritingMode holds WMode; lookups and writing go by the text, not
		/// by the field name.
		/// </summary>
		public static readonly CMapOperator AutoState = Get("AS");

		public static readonly CMapOperator WritingMode = Get("WMode");

		public static readonly CMapOperator WinAnsiEncoding = Get("WinAnsiEncoding");

		public static readonly CMapOperator UseCMap = Get("UseCMap");

		public static readonly CMapOperator Type3 = Get("Type3");

		public static readonly CMapOperator Type1 = Get("Type1");

		public static readonly CMapOperator Type0 = Get("Type0");

		public static readonly CMapOperator StructElem = Get("StructElem");

		public static readonly CMapOperator StandardEncoding = Get("StandardEncoding");

		public static readonly CMapOperator Saturation = Get("Saturation");

		public static readonly CMapOperator S = Get("S");

		public static readonly CMapOperator RunLengthDecode = Get("RunLengthDecode");

		public static readonly CMapOperator Resources = Get("Resources");

		public static readonly CMapOperator RelativeColorimetric = Get("RelativeColorimetric");

		public static readonly CMapOperator Ref = Get("Ref");

		public static readonly CMapOperator Perceptual = Get("Perceptual");

		public static readonly CMapOperator P = Get("P");

		public static readonly CMapOperator Obj = Get("Obj");

		public static readonly CMapOperator OBJR = Get("OBJR");

		public static readonly CMapOperator N = Get("N");

		public static readonly CMapOperator MacRomanEncoding = Get("MacRomanEncoding");

		public static readonly CMapOperator MacExpertEncoding = Get("MacExpertEncoding");

		public static readonly CMapOperator MCR = Get("MCR");

		public static readonly CMapOperator MCID = Get("MCID");

		public static readonly CMapOperator LZWDecode = Get("LZWDecode");

		public static readonly CMapOperator Knockout = Get("Knockout");

		public static readonly CMapOperator Isolated = Get("Isolated");

		public static readonly CMapOperator Image = Get("Image");

		public static readonly CMapOperator Identity = Get("Identity");

		public static readonly CMapOperator Group = Get("Group");

		public static readonly CMapOperator FontFile = Get("FontFile");

		public static readonly CMapOperator Font = Get("Font");

		public static readonly CMapOperator FlateDecode = Get("FlateDecode");

		public static readonly CMapOperator Flags = Get("Flags");

		public static readonly CMapOperator DCTDecode = Get("DCTDecode");

		public static readonly CMapOperator CIDToGIDMap = Get("CIDToGIDMap");

		public static readonly CMapOperator CIDFontType0 = Get("CIDFontType0");

		public static readonly CMapOperator CCITTFaxDecode = Get("CCITTFaxDecode");

		public static readonly CMapOperator AbsoluteColorimetric = Get("AbsoluteColorimetric");

		public static readonly CMapOperator ASCIIHexDecode = Get("ASCIIHexDecode");

		public static readonly CMapOperator ASCII85Decode = Get("ASCII85Decode");

		public static readonly CMapOperator AP = Get("AP");

		public static readonly CMapOperator Helvetica = Get("Helvetica");

		public static readonly CMapOperator HelveticaBold = Get("Helvetica-Bold");

		public static readonly CMapOperator HelveticaOblique = Get("Helvetica-Oblique");

		public static readonly CMapOperator HelveticaBoldOblique = Get("Helvetica-BoldOblique");

		public static readonly CMapOperator TimesRoman = Get("Times-Roman");

		public static readonly CMapOperator TimesBold = Get("Times-Bold");

		public static readonly CMapOperator TimesItalic = Get("Times-Italic");

		public static readonly CMapOperator TimesBoldItalic = Get("Times-BoldItalic");

		public static readonly CMapOperator Courier = Get("Courier");

		public static readonly CMapOperator CourierBold = Get("Courier-Bold");

		public static readonly CMapOperator CourierOblique = Get("Courier-Oblique");

		public static readonly CMapOperator CourierBoldOblique = Get("Courier-BoldOblique");

		public static readonly CMapOperator Encoding2 = Get("Encoding");

		/// <summary>
		/// Name2 holds the text CMapName; the member name Name is already taken by the property
		/// that returns an instance's text.
		/// </summary>
		public static readonly CMapOperator Name2 = Get("CMapName");

		/// <summary>
		/// NotSet holds the text Identity-H and Undefined holds Identity-V, so each is the instance
		/// any name read with that text resolves to.
		/// </summary>
		public static readonly CMapOperator NotSet = Get("Identity-H");

		public static readonly CMapOperator Undefined = Get("Identity-V");

		/// <summary>
		/// GroupSubtype, Style and S all hold the text S and are one instance; Prefix and P are
		/// likewise one instance.
		/// </summary>
		public static readonly CMapOperator GroupSubtype = Get("S");

		public static readonly CMapOperator Prefix = Get("P");

		public static readonly CMapOperator Style = Get("S");

		public static readonly CMapOperator Start = Get("St");

		/// <summary>
		/// ShortWidth and W hold the same text and are one instance, distinct from Width. The Short
		/// fields that follow are likewise separate instances from their longer forms, such as BPC
		/// beside BitsPerComponent, so a lookup by one does not find the other.
		/// </summary>
		public static readonly CMapOperator ShortWidth = Get("W");

		public static readonly CMapOperator ShortHeight = Get("H");

		public static readonly CMapOperator ShortBitsPerComponent = Get("BPC");

		public static readonly CMapOperator ShortColorSpace = Get("CS");

		public static readonly CMapOperator ShortDecode = Get("D");

		public static readonly CMapOperator ShortFilter = Get("F");

		public static readonly CMapOperator ShortDecodeParms = Get("DP");

		public static readonly CMapOperator ShortImageMask = Get("IM");

		public static readonly CMapOperator ShortInterpolate = Get("I");

		public static readonly CMapOperator ShortRgb = Get("RGB");

		public static readonly CMapOperator ShortCmyk = Get("CMYK");

		public static readonly CMapOperator ShortGray = Get("G");

		public static readonly CMapOperator ShortAsciiHex = Get("AHx");

		public static readonly CMapOperator ShortAscii85 = Get("A85");

		public static readonly CMapOperator ShortLzw = Get("LZW");

		public static readonly CMapOperator ShortFlate = Get("Fl");

		public static readonly CMapOperator ShortRunLength = Get("RL");

		public static readonly CMapOperator ShortCcittFax = Get("CCF");

		public static readonly CMapOperator ShortDct = Get("DCT");

		public static readonly CMapOperator Filespec = Get("Filespec");

		public static readonly CMapOperator UF = Get("UF");

		public static readonly CMapOperator First = Get("First");

		public static readonly CMapOperator Extends = Get("Extends");

		public static readonly CMapOperator Colors = Get("Colors");

		public static readonly CMapOperator EarlyChange = Get("EarlyChange");

		public static readonly CMapOperator Crypt = Get("Crypt");

		public static readonly CMapOperator JBIG2Decode = Get("JBIG2Decode");

		public static readonly CMapOperator JPXDecode = Get("JPXDecode");

		/// <summary>
		/// A new field adds one more Get call at type initialization. If its text is already
		/// interned, as S and D are several times above, the field receives the existing instance.
		/// </summary>
		public static readonly CMapOperator ObjStm = Get("ObjStm");
	}
}
