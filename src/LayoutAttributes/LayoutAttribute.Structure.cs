using System;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace LayoutAttributes
{
	// The values the structure view labels, each in the order of the PDF names it is read from.
	internal enum WritingDirection
	{
		LrTb,
		RlTb,
		TbRl
	}

	internal enum TextAlignment
	{
		Left,
		Center,
		Right,
		Justify
	}

	internal enum BlockAlignment
	{
		None,
		Static,
		Auto,
		Center
	}

	internal enum InlineAlignment
	{
		Baseline,
		BeforeEdge,
		AfterEdge
	}

	internal enum RubyAlignment
	{
		Start,
		Center,
		End,
		Justify,
		Distribute
	}

	internal enum RubyPosition
	{
		Before,
		After,
		Outside,
		Inside
	}

	/// <summary>
	/// The padding of an element on each side, in default user space units.
	/// </summary>
	internal class PaddingBox
	{
		private readonly double left;
		private readonly double top;
		private readonly double right;
		private readonly double bottom;

		public PaddingBox(double left, double top, double right, double bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		public double GetLeft() => left;

		public double GetTop() => top;

		public double GetRight() => right;

		public double GetBottom() => bottom;
	}

	/// <summary>
	/// Reads an attribute name as the enum value at its place in names; null when absent or not
	/// among them.
	/// </summary>
	internal static class AttributeNames
	{
		public static T? Read<T>(DictionaryObject dictionary, CMapOperator key, params string[] names) where T : struct
		{
			int index = Array.IndexOf(names, dictionary.LookupName(key)?.Name);
			return index < 0 ? (T?)null : (T)Enum.ToObject(typeof(T), index);
		}
	}

	/// <summary>
	/// The Layout attributes the structure view shows.
	/// </summary>
	internal partial class LayoutAttribute
	{
		public WritingDirection? WritingMode => AttributeNames.Read<WritingDirection>(dictionary, CMapOperator.WritingMode, "LrTb", "RlTb", "TbRl");

		public TextAlignment? TextAlign => AttributeNames.Read<TextAlignment>(dictionary, CMapOperator.TextAlign, "Start", "Center", "End", "Justify");

		public BlockAlignment? BlockAlign => AttributeNames.Read<BlockAlignment>(dictionary, CMapOperator.BlockAlign, "Before", "Middle", "After", "Justify");

		public InlineAlignment? InlineAlign => AttributeNames.Read<InlineAlignment>(dictionary, CMapOperator.InlineAlign, "Start", "Center", "End");

		public RubyAlignment? RubyAlign => AttributeNames.Read<RubyAlignment>(dictionary, CMapOperator.RubyAlign, "Start", "Center", "End", "Justify", "Distribute");

		public RubyPosition? RubyPosition => AttributeNames.Read<RubyPosition>(dictionary, CMapOperator.RubyPosition, "Before", "After", "Warichu", "Inline");

		public double? Width => dictionary.LookupNumber(CMapOperator.Width)?.ToDouble();

		public double? Height => dictionary.LookupNumber(CMapOperator.Height)?.ToDouble();

		/// <summary>
		/// One number for every side, or four for the before, after, start and end edges (top,
		/// bottom, left and right in left-to-right, top-to-bottom text); null when absent.
		/// </summary>
		public PaddingBox GetPadding()
		{
			PdfObject padding = dictionary.Get(CMapOperator.Padding);
			if (padding != null && padding.IsNumber())
			{
				double width = padding.AsNumber().ToDouble();
				return new PaddingBox(width, width, width, width);
			}
			WidthArray edges = padding != null && padding.IsArray() ? padding.AsArray() : null;
			return edges != null && edges.Count == 4 ? new PaddingBox(edges.Get(2).AsNumber().ToDouble(), edges.Get(0).AsNumber().ToDouble(), edges.Get(3).AsNumber().ToDouble(), edges.Get(1).AsNumber().ToDouble()) : null;
		}
	}
}
