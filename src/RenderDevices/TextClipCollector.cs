using System.Collections.Generic;
using Elements;
using TextElements;

namespace RenderDevices
{
    /// <summary>
    /// Collects the text a text object shows in a clipping render mode.
    /// </summary>
    internal class TextClipCollector
    {
        private readonly List<ColoredElement> elements = new List<ColoredElement>();

        public int Count => elements.Count;

        public void Add(ColoredElement element) => elements.Add(element);

        public void Clear() => elements.Clear();

        /// <summary>
        /// The collected text as one element, with the transform and clip of the first run.
        /// </summary>
        public ElementSource ToGroup() => new ElementGroup(elements[0].Context, elements[0].Transform, elements[0].Clip, elements);
    }
}
