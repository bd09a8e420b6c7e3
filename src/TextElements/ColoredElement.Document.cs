using ColorChanges;
using Colors;

namespace TextElements
{
    internal partial class ColoredElement
    {
        private Color fillColour;

        /// <summary>
        /// The colour the text is filled with: the one set last, else the one it was drawn with.
        /// </summary>
        public Color GetColourSpace() => fillColour ?? TextState().FillColor;

        public void SetColourSpace(ColorChange change)
        {
            fillColour = change.GetColor();
            Context.IsModified = true;
        }
    }
}
