using System;
using System.Drawing;

namespace App.Documents.Views
{
    // The structure view's holder; a type of this name stands elsewhere.
    internal static class TextState
    {
        internal static readonly Action<Region, Region> Tertiary = (region, other) => region.Union(other);

        internal static void Invoke(Region region, Region other, Action<Region, Region> call) => call(region, other);
    }
}
