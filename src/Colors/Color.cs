using ColorSpaces;

namespace Colors
{
    /// <summary>
    /// A colour: its space and the component values in that space.
    /// </summary>
    internal class Color
    {
        private readonly double[] components;

        public Color(ColorSpace colorSpace, double[] components)
        {
            ColorSpace = colorSpace;
            this.components = components;
        }

        public ColorSpace ColorSpace { get; }

        public double[] GetComponents() => (double[])components.Clone();
    }

    internal class GrayColor : Color
    {
        public GrayColor(double gray) : base(ColorSpace.DeviceGray, new[] { gray })
        {
        }
    }

    internal class RgbColor : Color
    {
        public RgbColor(double red, double green, double blue) : base(ColorSpace.DeviceRGB, new[] { red, green, blue })
        {
        }
    }

    internal class CmykColor : Color
    {
        public CmykColor(double cyan, double magenta, double yellow, double black) : base(ColorSpace.DeviceCMYK, new[] { cyan, magenta, yellow, black })
        {
        }
    }

    /// <summary>
    /// A pattern with, for an uncoloured pattern, the components of its underlying space.
    /// </summary>
    internal class PatternColor : Color
    {
        public PatternColor(ColorSpace colorSpace, double[] components, Shadings.PatternResource pattern) : base(colorSpace, components)
        {
            Pattern = pattern;
        }

        public Shadings.PatternResource Pattern { get; }
    }
}
