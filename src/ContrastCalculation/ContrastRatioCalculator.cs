using System;
using SkiaSharp;

namespace ContrastCalculation
{

    /// <summary>
    /// Provides static methods to calculate the contrast ratio of a color.
    /// </summary>
    static 
class ContrastRatioCalculator
    {
        /// <summary>
        /// Expects each channel in 0..1, not 0..255. Channels are linearised from sRGB, then
        /// weighted toward green.
        /// </summary>
        static double RelativeLuminance(double red, double green, double blue)
        {
            // Values at or below 0.03928 fall on the linear segment; above it, the power curve
            // applies. For example, 0.5 gives about 0.214.
            double 
linearRed = red <= 0.03928 ? (red / 12.92) : Math.Pow((red + 0.055) / 1.055, 2.4);
            double linearGreen = green <= 0.03928 ? (green / 12.92) : Math.Pow((green + 0.055) / 1.055, 2.4);
            double linearBlue = blue <= 0.03928 ? (blue / 12.92) : Math.Pow((blue + 0.055) / 1.055, 2.4);
            // The weights sum to 1, so white (1, 1, 1) gives 1 and black gives 0.
            return 0.2126 * linearRed + 0.7152 * linearGreen + 0.0722 * linearBlue;
        }

        /// <summary>
        /// Computes contrast ratio of the color to the specified background. 
        /// </summary>
        /// <param name="color">The foreground color</param>
        /// <param name="red">Red component of the background color</param>
        /// <param name="green">Green component of the background color</param>
        /// <param name="blue">Blue component of the background color</param>
        /// <returns>Contrast ratio</returns>
        public static double ContrastRatio(SKColor 
color, double red, double green, double blue)
        {
            // The foreground is divided by 255 here, while the background components must already
            // be in 0..1.
            double 
foreground = RelativeLuminance(
                color.Red / 255.0, color.Green / 255.0, color.Blue / 255.0);

            double bright_background = RelativeLuminance(red, green, blue);
            // Puts the larger luminance in the numerator, so the result is always at least 1
            // whichever colour is lighter.
            if (bright_background > foreground)
            {
                double temp = bright_background;
                bright_background = foreground;
                foreground = temp;
            }
            // The 0.05 offset keeps the divisor above zero. White on black gives 1.05 / 0.05 = 21,
            // and equal colours give 1.
            return (foreground + 0.05) / (bright_background + 0.05);
        }
    }
}
