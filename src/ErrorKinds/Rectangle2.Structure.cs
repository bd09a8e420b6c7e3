/*
 * Another name that returns this instance itself; no new rectangle is made.
 */
namespace ErrorKinds
{
	internal partial class Rectangle2
	{
		public Rectangle2 GetRectangle() => this;
	}
}
