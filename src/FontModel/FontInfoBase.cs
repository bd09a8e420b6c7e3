using System.Collections.Generic;

namespace FontModel
{
	/// <summary>
	/// A font program's dictionary: the operands stored under each key.
	/// </summary>
	internal abstract class FontInfoBase
	{
		private readonly Dictionary<Rg97LV4l2ISFPCit7cMD.DictKey, object[]> entries = new Dictionary<Rg97LV4l2ISFPCit7cMD.DictKey, object[]>();

		protected Dictionary<Rg97LV4l2ISFPCit7cMD.DictKey, object[]> Entries => entries;
	}
}
