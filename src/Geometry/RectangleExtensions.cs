/*
 * Returns a rectangle whose width and height are not negative. A negative width rebuilds it with
 * left and right exchanged, and a negative height does the same with top and bottom.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace Geometry
{
	internal static class RectangleExtensions
	{
		public static ErrorKinds.Rectangle2 NormalizeRect(this ErrorKinds.Rectangle2 rect)
		{
			if (rect.Width < 0d)
			{
			    rect = new ErrorKinds.Rectangle2( rect.GetRight(),  rect.GetTop(),  rect.GetLeft(),  rect.GetBottom());
			}
			if (rect.Height < 0d)
			{
			    rect = new ErrorKinds.Rectangle2( rect.GetLeft(),  rect.GetBottom(),  rect.GetRight(),  rect.GetTop());
			}
			return rect;
		}
	}
}
