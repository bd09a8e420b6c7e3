using System.Text;

namespace GlyphNames
{
    internal class CharacterNameConverter
    {
        /// <summary>
        /// Converts the specified character name to Unicode.
        /// </summary>
        /// <param name="characterName">Name of the character.</param>
        /// <returns>string.</returns>
        public static string ToUnicode(Symbols.EntryKey characterName)
        {
            // A null name yields an empty string, so callers always get a string back.
            if (characterName == null)
            {
                return "";
            }

            return new string(characterName.GetCharacters());
        }

        /// <summary>
        /// Converts the specified character names to Unicode.
        /// </summary>
        /// <param name="characterNames">The character names.</param>
        /// <returns>string.</returns>
        public static string ToUnicode(Symbols.EntryKey[] characterNames)
        {
            var sb = new StringBuilder();

            // Null entries are skipped without leaving a placeholder, so the output can be shorter
            // than the number of names, and an empty array gives an empty string.
            foreach (var character in characterNames)
            {
                if (character != null)
                {
                    sb.Append(character.GetCharacters());
                }
            }

            return sb.ToString();
        }
    }
}
