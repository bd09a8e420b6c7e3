using System.Collections.Generic;

namespace FontModel
{
	/// <summary>
	/// A font program's dictionary: the operands stored under each key.
	/// </summary>
	internal abstract class FontInfoBase
	{
		private readonly Dictionary<CffDictionaries.DictKey, object[]> entries = new Dictionary<CffDictionaries.DictKey, object[]>();

		protected Dictionary<CffDictionaries.DictKey, object[]> Entries => entries;
	}
}
