using System.Collections.Generic;
using ErrorKinds;
using ItemReferences;

namespace Regions
{
    /// <summary>
    /// The areas of the marked items under one element, in the order found; the structure view
    /// joins them into the region it highlights.
    /// </summary>
    internal class RegionBuilder : List<ItemReference>
    {
        public void Add(Rectangle2 rectangle) => Add(new ItemReference(rectangle));
    }
}
