using Colors;

namespace ColorChanges
{
    /// <summary>
    /// A change of a fill colour: starts from the colour in use and takes the one set.
    /// </summary>
    internal class ColorChange
    {
        private Color color;

        public ColorChange(Color color)
        {
            this.color = color;
        }

        public Color GetColor() => color;

        public void SetDefaultRGB(Color value)
        {
            color = value;
        }
    }
}
