using ArrayTypes;
using DictionaryTypes;
using KeyModels;

namespace LayoutAttributes
{
	/// <summary>
	/// Where an element is placed in its reference area.
	/// </summary>
	internal enum PlacementMode
	{
		Block,
		Inline,
		Before,
		Start,
		End,
		After,
		// The structure view's names for the same values, in the same order.
		Static = Block,
		Relative = Inline,
		Absolute = Before,
		ShapeOutside = Start,
		Page = End,
		Sheet = After
	}

	/// <summary>
	/// The Layout attribute object of a structure element.
	/// </summary>
	internal partial class LayoutAttribute
	{
		private readonly DictionaryObject dictionary;

		public LayoutAttribute(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// The Placement name; null when absent or no placement.
		/// </summary>
		public PlacementMode? Placement
		{
			get
			{
				PlacementMode placement;
				string name = dictionary.LookupName(CMapOperator.Placement)?.Name;
				return name != null && System.Enum.TryParse(name, false, out placement) ? placement : (PlacementMode?)null;
			}
		}

		public ErrorKinds.Rectangle2 GetBBox()
		{
			WidthArray box = dictionary.LookupArray(CMapOperator.BBox);
			return box != null && box.Count == 4 ? new ErrorKinds.Rectangle2(box) : null;
		}

		public ErrorKinds.Rectangle2 GetBoundingBox() => GetBBox();
	}
}
