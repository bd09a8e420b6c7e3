using System;
using Colors;
using KeyModels;

namespace TextRendering
{
    /// <summary>
    /// A colour a text run is painted with: PDF is the colour as the content gives it.
    /// </summary>
    internal class ColorFactory
    {
        public ColorFactory(Color color)
        {
            PDF = color;
        }

        public Color PDF { get; }
    }

    internal static class ColorConversion
    {
        /// <summary>
        /// Red, green and blue in 0..1 of a gray, RGB or CMYK colour (the device formulas; the CIE
        /// spaces are taken as their device space). Other spaces throw NotImplementedException.
        /// </summary>
        public static double[] ToRgb(this Color color)
        {
            var family = color.ColorSpace.Family;
            var c = color.GetComponents();
            if ((family == CMapOperator.DeviceGray || family == CMapOperator.CalGray) && c.Length == 1)
                return new[] { c[0], c[0], c[0] };
            if ((family == CMapOperator.DeviceRGB || family == CMapOperator.CalRGB) && c.Length == 3)
                return c;
            if (family == CMapOperator.DeviceCMYK && c.Length == 4)
                return new[] { (1 - c[0]) * (1 - c[3]), (1 - c[1]) * (1 - c[3]), (1 - c[2]) * (1 - c[3]) };
            throw new NotImplementedException(family.Name);
        }
    }
}
