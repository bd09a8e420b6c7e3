// Stand-in for the hidden string table: the table itself is not part of these sources, so this
// decodes nothing. Each key gives a placeholder made from the key alone ("S" and its decimal
// digits), so that keys stay distinct and each placeholder is a valid name.
using System.Globalization;

namespace ResourceKeys
{
    internal static class StringLookup
    {
        internal static string GetMessage(int key) => "S" + key.ToString(CultureInfo.InvariantCulture);
    }
}
