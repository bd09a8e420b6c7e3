/*
 * Builds a DeviceRGB colour from red, green and blue components.
 */
namespace Colors
{
    internal static class ColorFactory
    {
        public static RgbColor FromRGB(double red, double green, double blue) => new RgbColor(red, green, blue);
    }
}
