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

        public double G => GetComponents()[0];
    }

    internal class RgbColor : Color
    {
        public RgbColor(double red, double green, double blue) : base(ColorSpace.DeviceRGB, new[] { red, green, blue })
        {
        }

        public double R => GetComponents()[0];

        public double G => GetComponents()[1];

        public double B => GetComponents()[2];
    }

    internal class CmykColor : Color
    {
        public CmykColor(double cyan, double magenta, double yellow, double black) : base(ColorSpace.DeviceCMYK, new[] { cyan, magenta, yellow, black })
        {
        }

        public double C => GetComponents()[0];

        public double M => GetComponents()[1];

        public double Y => GetComponents()[2];

        public double K => GetComponents()[3];
    }

    /// <summary>
    /// A Separation colour: one tint, from 0 (none) to 1 (full).
    /// </summary>
    internal class TintColor : Color
    {
        public TintColor(double tint, ColorSpace colorSpace) : base(colorSpace, new[] { tint })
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
