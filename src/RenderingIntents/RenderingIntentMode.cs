namespace RenderingIntents
{
    /// <summary>
    /// The same order as ColorRendering.RenderingIntent, so a value converts by cast.
    /// </summary>
    internal enum RenderingIntentMode
    {
        RelativeColorimetric,
        AbsoluteColorimetric,
        Saturation,
        Perceptual
    }
}
