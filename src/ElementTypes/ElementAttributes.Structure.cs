using ListAttributes;

namespace ElementTypes
{
	/// <summary>
	/// The List and PrintField attribute objects, which the structure view shows.
	/// </summary>
	internal partial class ElementAttributes
	{
		public ListAttribute List { get; private set; }

		public PrintFieldAttribute PrintField { get; private set; }
	}
}
