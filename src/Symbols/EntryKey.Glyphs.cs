using System.Collections.Generic;
using LatinCharacterSet = FontEncodings.LatinCharacterSet;

namespace Symbols
{
	internal sealed partial class EntryKey
	{
		/// <summary>
		/// The glyph of a name the glyph table knows; the empty name otherwise.
		/// </summary>
		public static EntryKey FromGlyphName(string name) => LatinCharacterSet.Unicode.ContainsKey(name) ? Create(name) : Empty();

		/// <summary>
		/// The glyph names that stand for a character.
		/// </summary>
		public static IEnumerable<EntryKey> FromCharacter(char character)
		{
			foreach (KeyValuePair<string, char> entry in LatinCharacterSet.Unicode)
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
		public char[] GetChars() => LatinCharacterSet.Unicode.TryGetValue(name, out char character) ? new[] { character } : new char[0];

		public char[] GetCharacters() => GetChars();

		public char[] GetUnicodeChars() => GetChars();
	}
}
