/*
 * Converts between bytes, uints, CharacterCode values, chars and strings for a font whose
 * character codes are one byte long. Every conversion passes through CharacterCode, and the
 * composite Try methods chain two single-step conversions. Mapping a char to a code tries three
 * sources in turn: the font's ToUnicode CMap, then glyph names from a Differences encoding, then
 * the resolved base encoding. Mapping a code back to text uses the same sources in a similar
 * order. The ToUnicode CMap is parsed on first use and kept in ToUnicodeMap, and BuildToUnicodeMap
 * can write a new ToUnicode stream into the font from its encoding.
 */
using System;
using CharacterMapping;
using Chunking;
using CMapParsing;
using Document.Names;
using Filters;
using FontEncodings;
using KeyModels;
using Metadata.EnumNames;
using PdfStreams;
using ResourceKeys;
using Symbols;
using Text;
using ByteSourceWrapper = ByteSources.ByteSourceWrapper;
using FontDictionary = PdFont;

namespace PdfFontEncoding
{
    /// <summary>
    /// Base for simple-font programs. A subclass supplies only the fallback encoding through
    /// GetBaseEncoding. Everything else here is derived from the font dictionary in Font.
    /// </summary>
    internal abstract class FontMetrics : FontProgramBase
    {
        protected CharacterMap glyphNames;
        /// <summary>
        /// Backing field for IsEmbedded. Only subclasses can set it, through the protected setter.
        /// </summary>
        private bool isEmbedded;

        /// <summary>
        /// Default encoding used by the Encoding property when the font dictionary names no base
        /// encoding of its own.
        /// </summary>
        protected abstract BaseEncoding GetBaseEncoding();

        public override bool IsEmbedded
        {
            get
            {
                return this.isEmbedded;
            }
            protected set
            {
                this.isEmbedded = value;
            }
        }

        /// <summary>
        /// Each byte becomes its own one-byte code, so the output always has the same length as the
        /// input and never fails.
        /// </summary>
        public override bool TryBytesToCharCodes(byte[] bytes, out CharacterCode[] codes)
        {
            codes = new CharacterCode[bytes.Length];

            for (int i = 0; i < bytes.Length; i++)
                codes[i] = new CharacterCode(bytes, i, 1);

            return true;
        }

        /// <summary>
        /// Every value is wrapped as a code of length 1, whatever its size. Range checks happen
        /// only when codes are turned into bytes.
        /// </summary>
        public override bool TryUIntsToCharCodes(uint[] values, out CharacterCode[] codes)
        {
            codes = new CharacterCode[values.Length];

            for (int i = 0; i < values.Length; i++)
                codes[i] = new CharacterCode(values[i], 1);

            return true;
        }

        public override bool TryUIntToCharCode(uint value, out CharacterCode code)
        {
            code = new CharacterCode(value, 1);
            return true;
        }

        /// <summary>
        /// The loop keeps going after a failed char, so codes always has one entry per char. Only
        /// the returned flag shows that some entries are fallbacks.
        /// </summary>
        public override bool TryStringToCharCodes(string text, out CharacterCode[] codes)
        {
            bool success = true;
            codes = new CharacterCode[text.Length];

            for (int i = 0; i < text.Length; i++)
            {
                if (!TryCharToCharCode(text[i], out codes[i]))
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Tries the sources in fixed order: the ToUnicode CMap, glyph names from EntryKey, the
        /// "uniXXXX" glyph name, and finally the Encoding table. On failure, code is set to 0 and
        /// false is returned.
        /// </summary>
        public override bool TryCharToCharCode(char character, out CharacterCode code)
        {
            if (this.Font.ToUnicode != null)
            {
                // The CMap stream is resolved and parsed once and then cached. Later calls,
                // including TryCharCodeToChars, reuse the cached map.
                if (this.ToUnicodeMap == null)
                {
                    this.ToUnicodeMap = CMapReader.ParseStream(new ByteSourceWrapper(this.Font.ToUnicode.Resolve().GetBytes()));
                }

                if (this.ToUnicodeMap.TryMapCharToCode(character, out code))
                {
                    return true;
                }
            }

            ushort? glyphCode;
            glyphCode = null;

            // EntryKey may give several candidate glyph names for one char; the first name found
            // in the Differences table wins.
            foreach (EntryKey entry in EntryKey.FromCharacter(character))
            {
                glyphCode = this.GetGlyphNameMap()?.FindCode(entry.Name);
                if (glyphCode.HasValue)
                {
                    break;
                }
            }

            // Falls back to the "uni" + four uppercase hex digits naming convention. For example,
            // 'é' (0xE9) is looked up as "uni00E9".
            if (!glyphCode.HasValue)
            {
                string str = "uni" + ((int)character).ToString("X4");
                glyphCode = this.GetGlyphNameMap()?.FindCode(str);
            }

            if (glyphCode.HasValue)
            {
                ushort? cid = glyphCode;
                int? wideCode = cid.HasValue ? new int?(cid.GetValueOrDefault()) : new int?();
                int maxByte = 0xFF;
                // The check is true only when a glyph code is present and above 255. A code such
                // as 300 cannot fit in one byte, so the method fails instead of trying the base
                // encoding.
                if (wideCode.GetValueOrDefault() > maxByte & wideCode.HasValue)
                {
                    code = new CharacterCode(0u, 1);
                    return false;
                }

                code = new CharacterCode(glyphCode.Value, 1);
                return true;
            }

            // The Encoding property may be null, and GetCode uses -1 to mean the char has no code.
            int encodedCode = this.Encoding != null ? this.Encoding.GetCode(character) : -1;

            if (encodedCode != -1)
            {
                code = new CharacterCode((uint)encodedCode, 1);
                return true;
            }

            code = new CharacterCode(0u, 1);
            return false;
        }

        /// <summary>
        /// Joins the formatted bytes of all codes in order. With one-byte codes, the result usually
        /// has one byte per code.
        /// </summary>
        public override bool TryCharCodesToBytes(CharacterCode[] codes, out byte[] bytes)
        {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

            try
            {
                foreach (CharacterCode characterCode in codes)
                    memoryStream.Write(characterCode.GetFormattedBytes(), 0, characterCode.GetFormattedBytes().Length);

                bytes = memoryStream.ToArray();
            }
            finally
            {
                if (memoryStream != null)
                    memoryStream.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Copies the formatted bytes into a new array, so the caller gets its own array rather
        /// than the one GetFormattedBytes returned.
        /// </summary>
        public override bool TryCharCodeToBytes(CharacterCode code, out byte[] bytes)
        {
            bytes = new byte[code.GetFormattedBytes().Length];
            System.Array.Copy(code.GetFormattedBytes(), bytes, code.GetFormattedBytes().Length);
            return true;
        }

        public override bool TryCharCodesToUInts(CharacterCode[] codes, out uint[] values)
        {
            values = new uint[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                values[i] = codes[i].Decimal;
            }

            return true;
        }

        public override bool TryCharCodeToUInt(CharacterCode code, out uint value)
        {
            value = code.Decimal;

            return true;
        }

        /// <summary>
        /// Decodes every code even after a failure. Whatever a failed TryCharCodeToChars left in
        /// chars is still appended, and the result turns false.
        /// </summary>
        public override bool TryCharCodesToString(CharacterCode[] codes, out string text)
        {
            bool success = true;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            foreach (CharacterCode characterCode in codes)
            {
                char[] chars;

                if (!TryCharCodeToChars(characterCode, out chars))
                {
                    success = false;
                }

                stringBuilder.Append(chars);
            }

            text = stringBuilder.ToString();

            return success;
        }

        /// <summary>
        /// Order: the ToUnicode CMap first. Without a Differences glyph table, only Encoding is
        /// tried. Otherwise the glyph name for the code is decoded, and Encoding is used only when
        /// the table has no name for it.
        /// </summary>
        public override bool TryCharCodeToChars(CharacterCode code, out char[] chars)
        {
            string text;

            if (this.Font.ToUnicode != null)
            {
                if (this.ToUnicodeMap == null)
                {
                    this.ToUnicodeMap = CMapReader.ParseStream(new ByteSourceWrapper(this.Font.ToUnicode.Resolve().GetBytes()));
                }

                char[] returnchars;

                if (this.ToUnicodeMap.TryMapCodeToChars(code, out returnchars))
                {
                    chars = returnchars;
                    return true;
                }
            }

            // No Differences table, so only the base encoding is left. With no encoding either,
            // chars is a single default char and the result is false.
            if (this.GetGlyphNameMap() == null)
            {
                if (this.Encoding != null)
                {
                    return this.Encoding.TryGetChars(code, out chars);
                }
                else
                {
                    chars = new char[1];
                    return false;
                }
            }

            text = this.GetGlyphNameMap().GetNameByToken(code);

            if (text != null)
            {
                // Drops any suffix after the first '.', so "A.sc" is decoded as "A".
                if (text.IndexOf('.') != -1)
                {
                    text = text.Substring(0, text.IndexOf('.'));
                }

                // Underscores join the glyph names of a ligature. For example, "f_f_i" yields 'f',
                // 'f', 'i', one decode per part.
                string[] sarry = text.Split(new char[] { '_' });

                System.Collections.Generic.List<char> repcs = new System.Collections.Generic.List<char>();

                foreach (string smm in sarry)
                {
                    repcs.AddRange(GetCharacterFromGlyphName(smm));
                }

                chars = repcs.ToArray();

                // Counts as success unless the first decoded char is the replacement character
                // that GetCharacterFromGlyphName returns for names it cannot read.
                return chars[0] != '�';
            }

            if (this.Encoding != null)
            {
                return this.Encoding.TryGetChars(code, out chars);
            }

            chars = new char[1];
            return false;
        }

        /// <summary>
        /// Keeps one output byte per value. For a value above 255, the placeholder byte from
        /// TryUIntToByte is stored and the result becomes false.
        /// </summary>
        public override bool TryUIntsToBytes(uint[] values, out byte[] bytes)
        {
            bool success = true;
            bytes = new byte[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                byte[] single;

                if (!TryUIntToByte(values[i], out single))
                {
                    success = false;
                }

                bytes[i] = single[0];
            }

            return success;
        }

        /// <summary>
        /// Only 0 to 255 fit. Larger values give the single placeholder byte 63 and false; for
        /// example, 256 fails and 255 succeeds.
        /// </summary>
        public override bool TryUIntToByte(uint value, out byte[] bytes)
        {
            if (value > 255u)
            {
                bytes = new byte[] { 63 };
                return false;
            }

            bytes = new byte[] { (byte)value };
            return true;
        }

        /// <summary>
        /// The composite methods below use the non-short-circuit &amp;, so both steps always run.
        /// The output is filled even when the first step fails.
        /// </summary>
        public override bool TryUIntsToString(uint[] values, out string text)
        {
            CharacterCode[] codes;
            bool converted = TryUIntsToCharCodes(values, out codes);
            bool mapped = TryCharCodesToString(codes, out text);
            return converted & mapped;
        }

        public override bool TryUIntToChars(uint value, out char[] chars)
        {
            CharacterCode code;
            bool converted = TryUIntToCharCode(value, out code);
            bool mapped = TryCharCodeToChars(code, out chars);
            return converted & mapped;
        }

        /// <summary>
        /// Each byte is widened unchanged to a uint; this cannot fail.
        /// </summary>
        public override bool TryBytesToUInts(byte[] bytes, out uint[] values)
        {
            values = new uint[bytes.Length];

            for (int i = 0; i < bytes.Length; i++)
            {
                values[i] = bytes[i];
            }

            return true;
        }

        public override bool TryStringToUInts(string text, out uint[] values)
        {
            CharacterCode[] codes;
            bool converted = TryStringToCharCodes(text, out codes);
            bool mapped = TryCharCodesToUInts(codes, out values);
            return converted & mapped;
        }

        public override bool TryCharToUInt(char character, out uint value)
        {
            CharacterCode code;
            bool converted = TryCharToCharCode(character, out code);
            bool mapped = TryCharCodeToUInt(code, out value);
            return converted & mapped;
        }

        public override bool TryStringToBytes(string text, out byte[] bytes)
        {
            CharacterCode[] codes;
            bool converted = TryStringToCharCodes(text, out codes);
            bool mapped = TryCharCodesToBytes(codes, out bytes);
            return converted & mapped;
        }

        public override bool TryCharToBytes(char character, out byte[] bytes)
        {
            CharacterCode code;
            bool converted = TryCharToCharCode(character, out code);
            bool mapped = TryCharCodeToBytes(code, out bytes);
            return converted & mapped;
        }

        public override bool TryBytesToString(byte[] bytes, out string text)
        {
            CharacterCode[] codes;
            bool converted = TryBytesToCharCodes(bytes, out codes);
            bool mapped = TryCharCodesToString(codes, out text);
            return converted & mapped;
        }

        /// <summary>
        /// Turns codes into text for BuildToUnicodeMap. Without a Differences table, the whole
        /// array goes to Encoding.ToUnicode. Otherwise each code's glyph name is decoded like
        /// TryCharCodeToChars does, falling back to the base encoding for codes the table does not
        /// name.
        /// </summary>
        private string BaseEncodingToUnicode(ushort[] codes)
        {
            if (this.GetGlyphNameMap() == null)
            {
                return this.Encoding.ToUnicode(codes);
            }
            else
            {
                BaseEncoding baseEncoding = this.Encoding;
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                foreach (ushort smm in codes)
                {
                    string str = this.GetGlyphNameMap().NameAt(smm);

                    if (str == null)
                    {
                        stringBuilder.Append(baseEncoding.ToUnicode(smm));
                    }
                    else
                    {
                        if (str.IndexOf('.') != -1)
                        {
                            str = str.Substring(0, str.IndexOf('.'));
                        }

                        string[] sarry = str.Split(new char[] { '_' });

                        foreach (string sx in sarry)
                        {
                            stringBuilder.Append(GetCharacterFromGlyphName(sx));
                        }
                    }
                }

                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Decodes one glyph name in order: a name EntryKey knows, then "uni" followed by groups of
        /// four hex digits, then "u" followed by 4 to 6 hex digits. Anything else gives the single
        /// replacement character.
        /// </summary>
        private static char[] GetCharacterFromGlyphName(string s)
        {
            EntryKey glf = EntryKey.FromGlyphName(s);

            if (!glf.IsEmpty())
            {
                return glf.GetUnicodeChars();
            }

            // Each four-digit group becomes one UTF-16 unit. For example, "uni00410042" yields 'A'
            // and 'B'; a bad hex digit gives the replacement character.
            if (s.Length > 3 && String.Equals(s.Substring(0, 3), "uni") && (s.Length - 3) % 4 == 0)
            {
                try
                {
                    int cnt = (s.Length - 3) / 4;
                    int[] arint = new int[cnt];
                    char[] archar = new char[cnt];

                    for (int i = 0; i < cnt; i++)
                    {
                        arint[i] = int.Parse(s.Substring(3 + i * 4, 4), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                        archar[i] = (char)arint[i];
                    }

                    return archar;
                }
                catch (Exception)
                {
                    return new char[] { '�' };
                }
            }

            // A code point above 0xFFFF becomes a surrogate pair. For example, "u1F600" gives two
            // chars, and values past 0x10FFFF give the replacement character.
            if (s.Length >= 5 && s.Length <= 7 && String.Equals(s.Substring(0, 1), "u"))
            {
                int code;
                if (!int.TryParse(s.Substring(1), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out code))
                {
                    return new char[] { '�' };
                }

                if (code > 0xFFFF)
                {
                    return code <= 0x10FFFF ? char.ConvertFromUtf32(code).ToCharArray() : new char[] { '�' };
                }

                return new char[] { (char)code };
            }

            return new char[] { '�' };
        }

        /// <summary>
        /// Returns a table only when the font's Encoding entry is a DifferencesEncoding with a
        /// Differences array; otherwise null. The table is built or fetched again on every call.
        /// </summary>
        public EnumNameTable GetGlyphNameMap()
        {
            FontDictionary fontDictionary = this.Font;

            if (fontDictionary.Encoding != null && fontDictionary.Encoding is DifferencesEncoding && (fontDictionary.Encoding as DifferencesEncoding).Differences != null)
            {
                return EnumNameTable.GetOrCreate((fontDictionary.Encoding as DifferencesEncoding).Differences);
            }

            return null;
        }

        /// <summary>
        /// Worked out again on each read. It starts from GetBaseEncoding, then a named encoding or
        /// the BaseEncoding of a Differences encoding replaces it.
        /// </summary>
        public BaseEncoding Encoding
        {
            get
            {
                FontDictionary fontDictionary = this.Font;
                BaseEncoding returnEncoding = this.GetBaseEncoding();

                if (fontDictionary.Encoding != null)
                {
                    if (fontDictionary.Encoding is NamedEncoding)
                    {
                        returnEncoding = ResolveBaseEncoding((fontDictionary.Encoding as NamedEncoding).GetName());
                    }
                    else if (fontDictionary.Encoding is DifferencesEncoding)
                    {
                        DifferencesEncoding ed = fontDictionary.Encoding as DifferencesEncoding;

                        if (ed.BaseEncoding != null)
                        {
                            returnEncoding = ResolveBaseEncoding(ed.BaseEncoding.ToName());
                        }
                    }
                }

                return returnEncoding;
            }
        }

        /// <summary>
        /// Only four names are known: WinAnsi, MacRoman, MacExpert and Standard. Any other name
        /// throws, and so does reading Encoding for such a font.
        /// </summary>
        protected static BaseEncoding ResolveBaseEncoding(NameObject name)
        {
            if (name.Symbol == CMapOperator.WinAnsiEncoding)
            {
                return BaseEncoding.WinAnsiEncoding;
            }

            if (name.Symbol == CMapOperator.MacRomanEncoding)
            {
                return BaseEncoding.MacRomanEncoding;
            }

            if (name.Symbol == CMapOperator.MacExpertEncoding)
            {
                return BaseEncoding.MacExpertEncoding;
            }

            if (name.Symbol == CMapOperator.StandardEncoding)
            {
                return BaseEncoding.GetStandardEncoding();
            }
            else
            {
                throw new Exception("Font Encoding not found." + " - " + name.Name + "");
            }
        }

        /// <summary>
        /// True when the font dictionary holds a ToUnicode entry, whether it came from the file or
        /// from BuildToUnicodeMap.
        /// </summary>
        public bool HasToUnicodeMap()
        {
            return this.Font.ToUnicode != null;
        }

        /// <summary>
        /// Creates a ToUnicode mapping for this font, based on the intrinsic encoding of the font.
        /// </summary>
        public void BuildToUnicodeMap()
        {
            // Covers every one-byte code from 0 to 255. Codes whose text is empty add no entry.
            // For example, code 0x41 decoding to "A" gives the UTF-16 big-endian bytes 00 41 and
            // is written as <41><0041>.
            System.Collections.Generic.List<CodeEntry> mappings = new System.Collections.Generic.List<CodeEntry>();

            for (int code = 0x00; code < 0x100; code++)
            {
                string chars = this.BaseEncodingToUnicode(new ushort[1] { (ushort)code });
                byte[] bytes = System.Text.Encoding.BigEndianUnicode.GetBytes(chars);

                if (bytes.Length != 0)
                {
                    mappings.Add(new CodeEntry()
                    {
                        Code = ((byte)code),
                        Bytes = (bytes)
                    });
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The CMap text is put together from fixed fragments fetched from StringLookup, with
            // the hex entries between them.
            sb.Append(StringLookup.GetMessage(1263127 ^ 1281487));

            System.Collections.Generic.List<System.Collections.Generic.List<CodeEntry>> split = new System.Collections.Generic.List<System.Collections.Generic.List<CodeEntry>>();

            // Entries are split into blocks of at most 100 (0x064), and each block is prefixed
            // with its own count. For example, 256 entries give blocks of 100, 100 and 56.
            for (int i = 0; i < mappings.Count; i += 0x064)
                split.Add(mappings.GetRange(i, Math.Min(0x064, mappings.Count - i)));

            foreach (System.Collections.Generic.List<CodeEntry> mset in split)
            {
                sb.Append(mset.Count.ToString() + StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343970707));

                foreach (CodeEntry map in mset)
                {
                    sb.Append("<" + map.Code.ToString("X2") + "><");

                    foreach (byte b in map.Bytes)
                    {
                        sb.Append(b.ToString("X2"));
                    }

                    sb.Append(StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950716303));
                }

                sb.Append(StringLookup.GetMessage(1622820122 ^ 1622820482));
            }

            sb.Append(StringLookup.GetMessage(-1376176299 ^ -1376176923));
            // The text holds only ASCII characters, and it is copied into a ChunkedBuffer sized
            // exactly to the byte count.
            byte[] cidmname = System.Text.Encoding.ASCII.GetBytes(sb.ToString());

            ChunkedBuffer toUnicodeBuffer = new ChunkedBuffer(cidmname.Length);
            ChunkedBuffer.CopyFromArray(cidmname, 0, toUnicodeBuffer, 0L, cidmname.Length);

            // The stream carries a FlateDecode filter entry. It is stored in the font as an
            // indirect reference, replacing any earlier ToUnicode entry. A map already cached in
            // ToUnicodeMap is not cleared here.
            PdfStream toUnicodeStream = new PdfStream(toUnicodeBuffer, new FilterEntry(FilterKind.FlateDecode));

            this.Font.ToUnicode = IndirectReference.CreateFromPOS(toUnicodeStream);
        }

        /// <summary>
        /// Null when the font has no descriptor, or when reading or converting Ascent throws.
        /// </summary>
        public override double? Ascent
        {
            get
            {
                try
                {
                    var fd = this.Font.FontDescriptor;
                    return fd == null ? default(double?) : fd.Ascent.As_f64().ToDouble();
                }
                catch (Exception)
                {
                    return default(double?);
                }
            }
        }

        /// <summary>
        /// Same rule as Ascent: a missing descriptor or any exception gives null.
        /// </summary>
        public override double? Descent
        {
            get
            {
                try
                {
                    var fd = this.Font.FontDescriptor;
                    return fd == null ? default(double?) : fd.Descent.As_f64().ToDouble();
                }
                catch (Exception)
                {
                    return default(double?);
                }
            }
        }

        /// <summary>
        /// One ToUnicode entry for BuildToUnicodeMap: a one-byte source code and the UTF-16
        /// big-endian bytes of its text.
        /// </summary>
        private class CodeEntry
        {
            private byte code;
            private byte[] bytes;

            public byte Code
            {
                get
                {
                    return this.code;
                }
                set
                {
                    this.code = value;
                }
            }

            public byte[] Bytes
            {
                get
                {
                    return this.bytes;
                }
                set
                {
                    this.bytes = value;
                }
            }
        }
    }
}
