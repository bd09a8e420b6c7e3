using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;
using LayoutAttributes;
using TableAttributes;

namespace ElementTypes
{
	/// <summary>
	/// The attribute objects of a structure element (its A entry) that the checks read: Layout and
	/// Table, each the first of its owner.
	/// </summary>
	internal partial class ElementAttributes : Attributes.IMarkupFlags
	{
		public ElementAttributes(PdfObject attributes)
		{
			Read(attributes);
		}

		public LayoutAttribute Layout { get; private set; }

		public TableAttribute Table { get; private set; }

		/// <summary>
		/// A is one attribute object or an array of them, each maybe followed by a revision number.
		/// </summary>
		private void Read(PdfObject attributes)
		{
			if (attributes is WidthArray array)
			{
				for (int i = 0; i < array.Count; i++)
				{
					Read(array.Get(i));
				}
				return;
			}
			DictionaryObject dictionary = attributes?.GetTarget() is PdfStreams.PdfStream stream ? stream.GetDictionary() : attributes as DictionaryObject;
			string owner = dictionary?.LookupName(CMapOperator.O)?.Name;
			if (owner == "Layout" && Layout == null)
			{
				Layout = new LayoutAttribute(dictionary);
			}
			else if (owner == "Table" && Table == null)
			{
				Table = new TableAttribute(dictionary);
			}
			else if (owner == "List" && List == null)
			{
				List = new ListAttributes.ListAttribute(dictionary);
			}
			else if (owner == "PrintField" && PrintField == null)
			{
				PrintField = new ListAttributes.PrintFieldAttribute(dictionary);
			}
		}

		public bool IsBlock() => Layout?.Placement == PlacementMode.Block;

		public bool IsInline() => Layout?.Placement == PlacementMode.Inline;

		/// <summary>
		/// Placed before, at the start or at the end of its reference area, out of the flow.
		/// </summary>
		public bool IsFloating()
		{
			PlacementMode? placement = Layout?.Placement;
			return placement == PlacementMode.Before || placement == PlacementMode.Start || placement == PlacementMode.End;
		}

		/// <summary>
		/// A table header cell: one whose Table attributes give a scope.
		/// </summary>
		public bool IsHeading() => Table?.Scope != null;
	}
}
