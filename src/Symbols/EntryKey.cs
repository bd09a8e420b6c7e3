using System.Collections.Concurrent;

namespace Symbols
{
	/// <summary>
	/// Interned glyph name: one instance per name, so names compare by reference and serve as
	/// dictionary keys. The empty name marks a code with no glyph.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{Name}")]
	internal sealed partial class EntryKey
	{
		private static readonly ConcurrentDictionary<string, EntryKey> keys = new ConcurrentDictionary<string, EntryKey>();

		private static readonly EntryKey empty = Create(string.Empty);

		private readonly string name;

		private EntryKey(string name)
		{
			this.name = name;
		}

		public string Name => name;

		public static EntryKey Create(string name) => keys.GetOrAdd(name, text => new EntryKey(text));

		public static EntryKey Get(string name) => Create(name);

		public static EntryKey Empty() => empty;

		public bool IsEmpty() => name.Length == 0;

		public override string ToString() => name;
	}
}
