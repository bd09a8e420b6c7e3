/*
 * The four rendering intents a colour conversion can use.
 */
namespace ColorRendering
{
	internal enum RenderingIntent
	{
		RelativeColorimetric,
		AbsoluteColorimetric,
		Saturation,
		Perceptual
	}
}
