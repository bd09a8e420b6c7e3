using System.Collections.Generic;
using LatinCharacterSet = FontEncodings.LatinCharacterSet;

namespace Symbols
{
	internal sealed partial class EntryKey
	{
		/// <summary>
		/// The glyph names the font encodings use, with their Unicode values.
		/// </summary>
		public static Dictionary<string, char> xtVoG7N9BUJ => LatinCharacterSet.Unicode;

		/// <summary>
		/// The glyph of a name the glyph table knows; the empty name otherwise.
		/// </summary>
		public static EntryKey FromGlyphName(string name) => xtVoG7N9BUJ.ContainsKey(name) ? Create(name) : Empty();

		/// <summary>
		/// The glyph names that stand for a character.
		/// </summary>
		public static IEnumerable<EntryKey> FromCharacter(char character)
		{
			foreach (KeyValuePair<string, char> entry in xtVoG7N9BUJ)
			{
				if (entry.Value == character)
				{
					yield return Create(entry.Key);
				}
			}
		}

		/// <summary>
		/// The text of this glyph; empty for a name the glyph table does not know.
		/// </summary>
		public char[] GetChars() => xtVoG7N9BUJ.TryGetValue(name, out char character) ? new[] { character } : new char[0];

		public char[] GetCharacters() => GetChars();

		public char[] GetUnicodeChars() => GetChars();
	}
}
