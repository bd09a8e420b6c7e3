/*
 * Holds the shared encoding instances and converts character codes between them through
 * per-encoding tables. The static constructor builds one instance for each static field and
 * property, and the static accessors hand out those same instances. Subclasses supply GetCodeMap,
 * a table indexed by source code that gives target codes. ConvertCode and ConvertCodes look codes
 * up through it. The Unicode and name lookups first convert a code into the glyph list, then ask
 * the glyph list for the text or name.
 */
namespace FontEncodings
{
    using CharacterCode = Text.CharacterCode;
    using EntryKey = Symbols.EntryKey;
    using Type1FontEncoding = FontEncodings.Type1.Type1FontEncoding;

    internal abstract partial class BaseEncoding
    {
        private static StandardEncodings.StandardEncoding standardEncoding;

        private static Type1FontEncoding glyphList;

        private static LookupTables.SymbolTable symbolEncoding;

        private static Text.Tables.StringIndexTable zapfDingbatsEncoding;

        /// <summary>
        /// Runs once before the class is first used. StandardEncoding.GetCodeMap picks its table by
        /// comparing references with these instances, so a target passed to the conversion methods
        /// must be an instance returned here, not a new one.
        /// </summary>
        static BaseEncoding()
        {
            standardEncoding = new StandardEncodings.StandardEncoding();
            MacRomanEncoding = new FontEncodings.SymbolFontEncoding();
            WinAnsiEncoding = new Encodings.CodePageEncoding();
            glyphList = new Type1FontEncoding();
            MacExpertEncoding = new MacExpertEncodings.MacExpertFontEncoding();
            symbolEncoding = new LookupTables.SymbolTable();
            zapfDingbatsEncoding = new Text.Tables.StringIndexTable();
        }

        /// <summary>
        /// Gets the Unicode characters of the specified character code.
        /// </summary>
        /// <param name="code">The character code.</param>
        /// <param name="unicode">The Unicode characters.</param>
        /// <returns><c>true</c> if the code could be mapped; otherwise, <c>false</c>.</returns>
        public abstract bool TryGetChars(CharacterCode code, out char[] unicode);

        /// <summary>
        /// Gets the table that maps the codes of this encoding to the codes of the specified encoding.
        /// </summary>
        /// <param name="encoding">The target encoding.</param>
        /// <returns>The map, or <c>null</c> if there is none.</returns>
        protected abstract int[] GetCodeMap(BaseEncoding encoding);

        public static FontEncodings.SymbolFontEncoding MacRomanEncoding { get; private set; }

        public static Encodings.CodePageEncoding WinAnsiEncoding { get; private set; }

        public static MacExpertEncodings.MacExpertFontEncoding MacExpertEncoding { get; private set; }

        public static StandardEncodings.StandardEncoding GetStandardEncoding()
        {
            return standardEncoding;
        }

        public static Type1FontEncoding GetGlyphList()
        {
            return glyphList;
        }

        public static LookupTables.SymbolTable GetSymbolEncoding()
        {
            return symbolEncoding;
        }

        public static Text.Tables.StringIndexTable GetZapfDingbatsEncoding()
        {
            return zapfDingbatsEncoding;
        }

        /// <summary>
        /// Converts the specified codes of this encoding to codes of the target encoding.
        /// </summary>
        /// <param name="target">The target encoding.</param>
        /// <param name="codes">The codes.</param>
        /// <returns>The converted codes; -1 where a code cannot be converted.</returns>
        public int[] ConvertCodes(BaseEncoding target, ushort[] codes)
        {
            var result = new int[codes.Length];
            // When the target is the same instance, codes are copied unchanged and widened to int
            // with no range check, so 300 stays 300.
            if (ReferenceEquals(target, this))
            {
                for (var i = 0; i < codes.Length; i++)
                {
                    result[i] = codes[i];
                }

                return result;
            }

            var map = GetCodeMap(target);
            // When no table exists for this pair, every position becomes -1 instead of throwing an
            // exception.
            if (map == null)
            {
                for (var i = 0; i < codes.Length; i++)
                {
                    result[i] = -1;
                }

                return result;
            }

            for (var i = 0; i < codes.Length; i++)
            {
                var code = codes[i];
                // Tables are indexed by codes 0 to 255. A single code of 256 or above throws for
                // the whole array, and the results already written are discarded.
                if (code >= 256)
                {
                    throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-1767453179 ^ -1767375661));
                }

                result[i] = map[code];
            }

            return result;
        }

        /// <summary>
        /// Converts the specified code of this encoding to a code of the target encoding.
        /// </summary>
        /// <param name="target">The target encoding.</param>
        /// <param name="code">The code.</param>
        /// <returns>The converted code, or -1 if it cannot be converted.</returns>
        public int ConvertCode(BaseEncoding target, ushort code)
        {
            // The same-instance and missing-table cases are checked before the range check. A code
            // of 300 therefore returns 300 for the same instance and -1 with no table, and throws
            // only when a table exists.
            if (ReferenceEquals(target, this))
            {
                return code;
            }

            var map = GetCodeMap(target);
            if (map == null)
            {
                return -1;
            }

            if (code >= 256)
            {
                throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123655574));
            }

            return map[code];
        }

        public virtual string ToUnicode(ushort[] characterCodes)
        {
            // Requires a table into the glyph list and throws without one. Every code is mapped
            // through it into a byte array, which the glyph list decodes in one call.
            var map = GetCodeMap(GetGlyphList());
            if (map == null)
            {
                throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498600670));
            }

            var bytes = new byte[characterCodes.Length];
            for (var i = 0; i < characterCodes.Length; i++)
            {
                var code = characterCodes[i];
                if (code >= 256)
                {
                    throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498600708));
                }

                bytes[i] = (byte)map[code];
            }

            return Type1FontEncoding.DecodeBytes(bytes);
        }

        public virtual string ToUnicode(ushort characterCode)
        {
            // Returns an empty string when the code has no glyph-list entry. When a table exists,
            // a code of 256 or above throws inside ConvertCode.
            var glyphCode = ConvertCode(GetGlyphList(), characterCode);
            if (glyphCode == -1)
            {
                return "";
            }

            return Type1FontEncoding.ToUnicode((ushort)glyphCode);
        }

        public virtual EntryKey GetCharacterName(ushort code)
        {
            // An unmapped code gives EntryKey.Empty() instead of null.
            var glyphCode = ConvertCode(GetGlyphList(), code);
            if (glyphCode == -1)
            {
                return EntryKey.Empty();
            }

            return Type1FontEncoding.GetGlyph((ushort)glyphCode);
        }

        public virtual int GetCode(char character)
        {
            // Converts in the opposite direction. The character is first found as a glyph-list
            // code, then the glyph list converts that code into this encoding. A result of -1 from
            // either step means no code.
            var glyphCode = Type1FontEncoding.GetByteCode(character);
            if (glyphCode == -1)
            {
                return -1;
            }

            return GetGlyphList().ConvertCode(this, (ushort)glyphCode);
        }

        public virtual int GetCode2(EntryKey characterName)
        {
            // Takes the same two steps as GetCode, starting from a glyph name instead of a
            // character.
            var glyphCode = Type1FontEncoding.GetCode(characterName);
            if (glyphCode == -1)
            {
                return -1;
            }

            return GetGlyphList().ConvertCode(this, (ushort)glyphCode);
        }
    }
}
