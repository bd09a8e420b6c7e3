/*
 * Wraps the descendant CID font of a PDF composite font so that text can be converted among bytes,
 * character codes, CIDs and Unicode strings, and so that layout can read per-CID widths, a font
 * box, ascent and descent. GetOrCreate builds one wrapper per font source and stores it there. The
 * constructor fills a 65536-entry width table and the font box up front, while the byte/CID
 * character map and the ToUnicode map load lazily on first use. Code-level conversions go through
 * characterMap. Conversions to or from text try the ToUnicode stream first, then a predefined
 * Unicode CMap chosen from the CID system info, and otherwise return false with a placeholder
 * result.
 */
using System;
using ByteSources;
using BuiltInEncodings;
using CharacterMapping;
using CidFontDictionaries;
using CMapCache;
using CMapEncodings;
using CMapParsing;
using DecodeErrors;
using Encodings;
using ErrorKinds;
using FontBoxes;
using FontDescriptors;
using FontTypes;
using KeyModels;
using WidthArray = ArrayTypes.WidthArray;
using PdfFontSource = PdFont;
using ResourceKeys;
using Text;
using System.Text;

namespace PdfFontWrappers
{
    /// <summary>
    /// Each instance belongs to one font source, and it reads that source's descendant CID font
    /// dictionary for widths, metrics and system info.
    /// </summary>
    internal class CidFontWrapper : FontProgramBase
    {
        /// <summary>
        /// Keys passed to StringLookup.GetMessage for the texts of the exceptions thrown when the
        /// encoding, descriptor, bounding box or encoding type is unusable, and for the name
        /// returned for a font with no BaseFont.
        /// </summary>
        private const int UnavailableEncodingMessage = 53404;
        private const int MissingDescriptorMessage = 53230;
        private const int MissingBoundingBoxMessage = 53312;
        private const int UnnamedFontMessage = 53208;
        private const int MissingEncodingMessage = 53508;
        private const int UnsupportedEncodingMessage = 53574;
        /// <summary>
        /// Keys for the registry that the Unicode CMap lookup requires, and for the separator and
        /// suffix that GetUnicodeCMapName places around the ordering when it builds a CMap name.
        /// </summary>
        private const int ExpectedRegistryKey = 248;
        private const int CMapNameSeparatorKey = 40014;
        private const int CMapNameSuffixKey = 53496;

        /// <summary>
        /// Keys for the orderings that IsSupportedOrdering accepts; any other ordering disables the
        /// CMap-based Unicode fallback.
        /// </summary>
        private static readonly int[] SupportedOrderingKeys = { 2738, 2632, 2210, 2952 };

        /// <summary>
        /// Descendant font dictionary, read once in the constructor; it supplies W, DW, the
        /// descriptor and CIDSystemInfo.
        /// </summary>
        private readonly CidFontDictionary cidFont;
        /// <summary>
        /// Default width in text-space units (DW / 1000), and also the starting value of every
        /// GlyphWidths slot.
        /// </summary>
        private readonly double defaultWidth;
        /// <summary>
        /// Byte/code/CID map, null until EnsureCharacterMap loads it.
        /// </summary>
        private CharacterMap characterMap;

        /// <summary>
        /// Returns the wrapper cached on the font source, creating and storing it on the first call
        /// so that later calls share the same widths and loaded maps. The cast assumes that any
        /// program already stored there is a CidFontWrapper.
        /// </summary>
        internal static CidFontWrapper GetOrCreate(PdfFontSource fontSource)
        {
            if (fontSource.GetFontProgram() == null)
            {
                fontSource.SetFontProgram(new CidFontWrapper(fontSource));
            }
            return (CidFontWrapper)fontSource.GetFontProgram();
        }

        /// <summary>
        /// Builds count two-byte pairs of 255 and 253. Decoded as big-endian UTF-16 in
        /// TryCharCodesToString, these give one placeholder character per code, so the fallback
        /// text has one character per input code; for example, count 3 gives six bytes and a
        /// three-character string.
        /// </summary>
        private static byte[] CreateReplacementBytes(int count)
        {
            byte[] bytes = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                bytes[i * 2] = 255;
                bytes[i * 2 + 1] = 253;
            }
            return bytes;
        }

        /// <summary>
        /// True whenever the source encoding is any CMapEncoding, whatever CMap it names;
        /// GetUnicodeCMapName uses this as its first gate.
        /// </summary>
        public bool HasIdentityEncoding()
        {
            return Source.Encoding is CMapEncoding;
        }

        private CidFontWrapper(PdfFontSource fontSource)
        {
            // 1.0 equals a DW of 1000 after the same /1000 scaling applied below.
            defaultWidth = 1d;
            Source = fontSource;
            cidFont = fontSource.GetDescendantFont();
            if (cidFont.DW != null)
            {
                defaultWidth = cidFont.DW.ToNumber().ToDouble() / 1000d;
            }

            // One slot per 16-bit CID, 0 through 65535, all starting at the default width so that
            // CIDs missing from W fall back to DW.
            GlyphWidths = new double[65536];
            for (int cid = 0; cid < 65536; cid++)
            {
                GlyphWidths[cid] = defaultWidth;
            }

            // W mixes two entry forms: "c [w1 w2 ...]" gives consecutive widths starting at CID c,
            // and "cfirst clast w" gives one width to a whole range. For example, [10 [500 600] 20
            // 30 250] sets CIDs 10 and 11 to 0.5 and 0.6, then CIDs 20 through 30 to 0.25.
            if (cidFont.W != null)
            {
                WidthArray entries = cidFont.W.GetArray();
                for (int i = 0; i < entries.Count; i++)
                {
                    int first = entries.GetItem(i).AsInteger().ToInt32();
                    if (entries.GetItem(i + 1).IsArray())
                    {
                        WidthArray widths = entries.GetItem(i + 1).AsArray();
                        for (int j = 0; j < widths.Count; j++)
                        {
                            // Computed as a long so that a first CID near int.MaxValue plus j
                            // cannot wrap around; indexes outside the table are skipped rather
                            // than thrown on.
                            long index = (long)first + j;
                            if (index < 0 || index >= GlyphWidths.Length)
                            {
                                continue;
                            }
                            GlyphWidths[index] = widths.GetItem(j).AsNumber().ToDouble() / 1000d;
                        }
                        // Together with the loop increment, this steps past the starting CID and
                        // its array to the next entry.
                        i++;
                    }
                    else
                    {
                        int last = entries.GetItem(i + 1).AsInteger().ToInt32();
                        double width = entries.GetItem(i + 2).AsNumber().ToDouble();
                        // Clamping keeps a range that starts below 0 or ends past 65535 inside the
                        // table; a range whose last is below its first writes nothing.
                        int start = Math.Max(first, 0);
                        int end = Math.Min(last, GlyphWidths.Length - 1);
                        for (int cid = start; cid <= end; cid++)
                        {
                            GlyphWidths[cid] = width / 1000d;
                        }
                        // Together with the loop increment, this steps past cfirst, clast and w.
                        i += 2;
                    }
                }
            }

            // The descriptor and its bounding box are required. Without them construction throws,
            // and GetOrCreate then stores no program on the source.
            PdfFontDescriptor descriptor = cidFont.FontDescriptor;
            if (descriptor == null)
            {
                throw new Exception(StringLookup.GetMessage(MissingDescriptorMessage));
            }
            FontBoundingBox box = descriptor.FontBBox;
            if (box == null)
            {
                throw new Exception(StringLookup.GetMessage(MissingBoundingBoxMessage));
            }
            // Bounding box corners are scaled by 1/1000 like the widths, so a corner at -1000
            // becomes -1.0.
            FontBox = new Rectangle2(
                box.GetLowerLeftX().GetNumber().ToDouble() / 1000d,
                box.GetLowerLeftY().GetNumber().ToDouble() / 1000d,
                box.GetUpperRightX().GetNumber().ToDouble() / 1000d,
                box.GetUpperRightY().GetNumber().ToDouble() / 1000d);
        }

        public override bool IsEmbedded
        {
            // Always reports the font as embedded; the setter discards any assigned value.
            get { return true; }
            protected set { }
        }

        public override string BaseFont
        {
            get
            {
                PdfFontSource fontSource = Source;
                if (fontSource.BaseFont == null)
                {
                    // Fallback name from StringLookup, used when the source has no BaseFont entry.
                    return StringLookup.GetMessage(UnnamedFontMessage);
                }
                return fontSource.BaseFont.GetName().Name;
            }
        }

        public override FontType Type
        {
            get { return FontType.CidFont; }
        }

        /// <summary>
        /// Code-level conversions need only the byte/CID map, so each one loads it first and then
        /// delegates; EnsureCharacterMap throws if the map cannot be loaded.
        /// </summary>
        public override bool TryBytesToCharCodes(byte[] bytes, out CharacterCode[] codes)
        {
            EnsureCharacterMap();
            return characterMap.TryReadCharacterCodes(bytes, out codes);
        }

        public override bool TryUIntsToCharCodes(uint[] cids, out CharacterCode[] codes)
        {
            EnsureCharacterMap();
            return characterMap.TryGetCharacterCodes(cids, out codes);
        }

        public override bool TryUIntToCharCode(uint cid, out CharacterCode code)
        {
            EnsureCharacterMap();
            return characterMap.TryGetCharacterCode(cid, out code);
        }

        /// <summary>
        /// Text conversions try three sources in order: the font's ToUnicode stream, then a
        /// predefined Unicode CMap chosen by GetUnicodeCMapName, then a false result with an empty
        /// or placeholder output.
        /// </summary>
        public override bool TryStringToCharCodes(string text, out CharacterCode[] codes)
        {
            if (Source.ToUnicode != null)
            {
                return GetToUnicodeMap().TryParseHexCodes(text, out codes);
            }

            string cmapName = GetUnicodeCMapName();
            if (cmapName != null)
            {
                CharacterMap unicodeMap = CMapLoader.GetCMap(cmapName);
                CharacterCode[] unicodeCodes;
                bool parsed = unicodeMap.TryParseHexCodes(text, out unicodeCodes);
                // The Decimal values of the codes parsed by the Unicode CMap serve as CIDs, which
                // are then mapped through characterMap; GetUnicodeCMapName has already loaded that
                // map.
                uint[] cids = new uint[unicodeCodes.Length];
                for (int i = 0; i < unicodeCodes.Length; i++)
                {
                    cids[i] = unicodeCodes[i].Decimal;
                }
                bool mapped = characterMap.TryGetCharacterCodes(cids, out codes);
                // Both calls have already run, so codes is assigned either way; the result is true
                // only when parsing and mapping both succeeded.
                return parsed & mapped;
            }

            codes = Array.Empty<CharacterCode>();
            return false;
        }

        public override bool TryCharToCharCode(char character, out CharacterCode code)
        {
            if (Source.ToUnicode != null)
            {
                return GetToUnicodeMap().TryMapCharToCode(character, out code);
            }

            string cmapName = GetUnicodeCMapName();
            if (cmapName != null)
            {
                CharacterMap unicodeMap = CMapLoader.GetCMap(cmapName);
                CharacterCode unicodeCode;
                bool mappedChar = unicodeMap.TryMapCharToCode(character, out unicodeCode);
                bool mappedCid = characterMap.TryGetCharacterCode(unicodeCode.Decimal, out code);
                return mappedChar & mappedCid;
            }

            // Without a map, the char's own UTF-16 value becomes the code. On a little-endian
            // host, 'A' gives bytes 41 00, which the reverse turns into 00 41. The false result
            // still marks the conversion as failed.
            byte[] bytes = BitConverter.GetBytes(character);
            Array.Reverse(bytes, 0, bytes.Length);
            code = new CharacterCode(bytes);
            return false;
        }

        public override bool TryCharCodesToBytes(CharacterCode[] codes, out byte[] bytes)
        {
            EnsureCharacterMap();
            return characterMap.TryEncodeCodes(codes, out bytes);
        }

        public override bool TryCharCodeToBytes(CharacterCode code, out byte[] bytes)
        {
            EnsureCharacterMap();
            return characterMap.TryEncodeCode(code, out bytes);
        }

        public override bool TryCharCodesToUInts(CharacterCode[] codes, out uint[] cids)
        {
            EnsureCharacterMap();
            return characterMap.TryGetCids(codes, out cids);
        }

        public override bool TryCharCodeToUInt(CharacterCode code, out uint cid)
        {
            EnsureCharacterMap();
            return characterMap.TryGetCid(code, out cid);
        }

        public override bool TryCharCodesToString(CharacterCode[] codes, out string text)
        {
            if (Source.ToUnicode != null)
            {
                return GetToUnicodeMap().TryDecodeCodes(codes, out text);
            }

            string cmapName = GetUnicodeCMapName();
            if (cmapName != null)
            {
                uint[] cids;
                // CIDs come from the font's own map; each is then rebuilt as a CharacterCode, with
                // 2 as the constructor's second argument, for lookup in the Unicode CMap.
                bool converted = characterMap.TryGetCids(codes, out cids);
                CharacterMap unicodeMap = CMapLoader.GetCMap(cmapName);
                CharacterCode[] unicodeCodes = new CharacterCode[cids.Length];
                for (int i = 0; i < cids.Length; i++)
                {
                    unicodeCodes[i] = new CharacterCode(cids[i], 2);
                }
                bool decoded = unicodeMap.TryDecodeCodes(unicodeCodes, out text);
                return converted & decoded;
            }

            // With no Unicode source, the result is one placeholder character per code and a
            // report of failure.
            byte[] replacement = CreateReplacementBytes(codes.Length);
            text = Encoding.BigEndianUnicode.GetString(replacement);
            return false;
        }

        public override bool TryCharCodeToChars(CharacterCode code, out char[] chars)
        {
            if (Source.ToUnicode != null)
            {
                return GetToUnicodeMap().TryGetChars(code, out chars);
            }

            string cmapName = GetUnicodeCMapName();
            if (cmapName != null)
            {
                uint cid;
                bool converted = characterMap.TryGetCid(code, out cid);
                CharacterMap unicodeMap = CMapLoader.GetCMap(cmapName);
                bool decoded = unicodeMap.TryGetChars(new CharacterCode(cid, 2), out chars);
                return converted & decoded;
            }

            // Single replacement character returned with a false result when no Unicode source
            // exists.
            chars = new char[] { '\uFFFD' };
            return false;
        }

        public override bool TryUIntsToBytes(uint[] cids, out byte[] bytes)
        {
            EnsureCharacterMap();
            return characterMap.TryCidsToBytes(cids, out bytes);
        }

        public override bool TryUIntToByte(uint cid, out byte[] bytes)
        {
            EnsureCharacterMap();
            return characterMap.TryCidToBytes(cid, out bytes);
        }

        /// <summary>
        /// Composite conversions run both steps unconditionally and pass the first step's output on
        /// even when that step failed; they succeed only when both steps did.
        /// </summary>
        public override bool TryUIntsToString(uint[] cids, out string text)
        {
            CharacterCode[] codes;
            bool converted = TryUIntsToCharCodes(cids, out codes);
            bool decoded = TryCharCodesToString(codes, out text);
            return converted & decoded;
        }

        public override bool TryUIntToChars(uint cid, out char[] chars)
        {
            CharacterCode code;
            bool converted = TryUIntToCharCode(cid, out code);
            bool decoded = TryCharCodeToChars(code, out chars);
            return converted & decoded;
        }

        public override bool TryBytesToUInts(byte[] bytes, out uint[] cids)
        {
            EnsureCharacterMap();
            return characterMap.TryBytesToCids(bytes, out cids);
        }

        public override bool TryStringToUInts(string text, out uint[] cids)
        {
            CharacterCode[] codes;
            bool converted = TryStringToCharCodes(text, out codes);
            bool mapped = TryCharCodesToUInts(codes, out cids);
            return converted & mapped;
        }

        public override bool TryCharToUInt(char character, out uint cid)
        {
            CharacterCode code;
            bool converted = TryCharToCharCode(character, out code);
            bool mapped = TryCharCodeToUInt(code, out cid);
            return converted & mapped;
        }

        public override bool TryStringToBytes(string text, out byte[] bytes)
        {
            CharacterCode[] codes;
            bool converted = TryStringToCharCodes(text, out codes);
            bool encoded = TryCharCodesToBytes(codes, out bytes);
            return converted & encoded;
        }

        public override bool TryCharToBytes(char character, out byte[] bytes)
        {
            CharacterCode code;
            bool converted = TryCharToCharCode(character, out code);
            bool encoded = TryCharCodeToBytes(code, out bytes);
            return converted & encoded;
        }

        public override bool TryBytesToString(byte[] bytes, out string text)
        {
            CharacterCode[] codes;
            bool converted = TryBytesToCharCodes(bytes, out codes);
            bool decoded = TryCharCodesToString(codes, out text);
            return converted & decoded;
        }

        /// <summary>
        /// DW scaled by 1/1000, or 1.0 when the descendant font has no DW.
        /// </summary>
        public override double DefaultWidth
        {
            get { return defaultWidth; }
        }

        /// <summary>
        /// Parses the decoded ToUnicode stream once and caches it in ToUnicodeMap. Callers check
        /// Source.ToUnicode for null first, because this method dereferences it.
        /// </summary>
        private CharacterMap GetToUnicodeMap()
        {
            if (ToUnicodeMap == null)
            {
                ToUnicodeMap = CMapReader.ParseStream(new ByteSourceWrapper(Source.ToUnicode.GetStream().GetDecodedData()));
            }
            return ToUnicodeMap;
        }

        /// <summary>
        /// Loads the map on first use. The second check throws with a StringLookup message if
        /// loading left the map null, so callers can use characterMap directly afterwards.
        /// LoadCharacterMap itself throws DecodeException for a missing or unsupported encoding.
        /// </summary>
        private void EnsureCharacterMap()
        {
            if (characterMap == null)
            {
                LoadCharacterMap();
            }
            if (characterMap == null)
            {
                throw new Exception(StringLookup.GetMessage(UnavailableEncodingMessage));
            }
        }

        /// <summary>
        /// ASCII decoding turns any byte above 127 into '?', so a registry or ordering with such
        /// bytes never matches the expected strings.
        /// </summary>
        private static string DecodeSystemInfoEntry(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison against the string for each supported key.
        /// </summary>
        private static bool IsSupportedOrdering(string ordering)
        {
            foreach (int key in SupportedOrderingKeys)
            {
                if (string.Equals(ordering, StringLookup.GetMessage(key), StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a predefined CMap name only when the encoding is a CMap with a set, defined
        /// operator symbol and CIDSystemInfo has the expected registry and a supported ordering.
        /// Otherwise it returns null, and callers fall through to a false result.
        /// </summary>
        private string GetUnicodeCMapName()
        {
            if (!HasIdentityEncoding())
            {
                return null;
            }

            CMapEncoding encoding = (CMapEncoding)Source.Encoding;
            CMapOperator symbol = encoding.GetValue().AsName().Symbol;
            if (symbol == CMapOperator.NotSet || symbol == CMapOperator.Undefined)
            {
                return null;
            }

            string registry = DecodeSystemInfoEntry(cidFont.CIDSystemInfo.Registry.AsString().GetBytes());
            string ordering = DecodeSystemInfoEntry(cidFont.CIDSystemInfo.Ordering.AsString().GetBytes());
            if (!string.Equals(registry, StringLookup.GetMessage(ExpectedRegistryKey), StringComparison.Ordinal))
            {
                return null;
            }
            if (!IsSupportedOrdering(ordering))
            {
                return null;
            }

            // Loading characterMap here lets each caller use it right after getting a non-null
            // name, without its own EnsureCharacterMap call.
            EnsureCharacterMap();
            // The name joins registry, separator, ordering and suffix, in that order.
            return string.Concat(registry, StringLookup.GetMessage(CMapNameSeparatorKey), ordering, StringLookup.GetMessage(CMapNameSuffixKey));
        }

        private void LoadCharacterMap()
        {
            EncodingBase encoding = Source.Encoding;
            if (encoding == null)
            {
                throw new DecodeException(StringLookup.GetMessage(MissingEncodingMessage));
            }

            // Built-in encodings carry a CMap stream, which is decoded and parsed here.
            if (encoding is BuiltInEncoding)
            {
                BuiltInEncoding builtInEncoding = (BuiltInEncoding)encoding;
                characterMap = CMapReader.ParseStream(new ByteSourceWrapper(builtInEncoding.GetValue().AsStream().GetDecodedData()));
                return;
            }

            // CMap encodings are looked up in the shared cache by their operator name; any other
            // encoding type falls through to the throw below.
            if (encoding is CMapEncoding)
            {
                CMapEncoding cmapEncoding = (CMapEncoding)encoding;
                CMapOperator symbol = cmapEncoding.GetValue().AsName().Symbol;
                characterMap = PdfCMapLoader.CMapCache.GetCMap(symbol.Name);
                return;
            }

            throw new DecodeException(StringLookup.GetMessage(UnsupportedEncodingMessage));
        }

        /// <summary>
        /// Returns the descriptor's Ascent as stored, without the 1/1000 scaling applied to widths
        /// and FontBox. It is null when there is no descriptor or when any exception occurs while
        /// the value is read.
        /// </summary>
        public override double? Ascent
        {
            get
            {
                try
                {
                    PdfFontDescriptor descriptor = cidFont.FontDescriptor;
                    if (descriptor == null)
                    {
                        return null;
                    }
                    return descriptor.Ascent.GetNumber().ToDouble();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same as Ascent, but for the descriptor's Descent, with the same null cases and no
        /// scaling.
        /// </summary>
        public override double? Descent
        {
            get
            {
                try
                {
                    PdfFontDescriptor descriptor = cidFont.FontDescriptor;
                    if (descriptor == null)
                    {
                        return null;
                    }
                    return descriptor.Descent.GetNumber().ToDouble();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
