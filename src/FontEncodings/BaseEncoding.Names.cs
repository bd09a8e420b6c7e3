/*
 * Exposes BaseEncoding lookups under public names. Each member only forwards its arguments to one
 * other member and returns that member's result, adding no checks.
 */
namespace FontEncodings
{
    using CharacterCode = Text.CharacterCode;
    using EntryKey = Symbols.EntryKey;
    using Type1FontEncoding = FontEncodings.Type1.Type1FontEncoding;

    internal abstract partial class BaseEncoding
    {
        public bool TryGetUnicode(CharacterCode code, out char[] unicode) => TryGetChars(code, out unicode);

        public int MapCode(BaseEncoding target, ushort code) => ConvertCode(target, code);

        /// <summary>
        /// Any not-found result is GetCode2's own value, passed through unchanged.
        /// </summary>
        public int IndexOf(EntryKey characterName) => GetCode2(characterName);

        public EntryKey GetName(ushort code) => GetCharacterName(code);

        public static Type1FontEncoding GetUnicode() => GetGlyphList();

        public static StandardEncodings.StandardEncoding GetStandard() => GetStandardEncoding();

        public static LookupTables.SymbolTable GetSymbol() => GetSymbolEncoding();

        public static Text.Tables.StringIndexTable GetZapfDingbats() => GetZapfDingbatsEncoding();
    }
}
