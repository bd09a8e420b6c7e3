/*
 * Reads one width entry as a number, resolving an indirect reference first.
 */
using CharacterCodes;

namespace ArrayTypes
{
	internal partial class WidthArray
	{
		public CharacterCodeValue GetWidth(int index) => GetItem(index).AsNumber();
	}
}
