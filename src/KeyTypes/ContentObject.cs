using ArrayTypes;
using CharacterCodes;
using ObjectTypes;

namespace KeyTypes
{
	/// <summary>
	/// Where an explicit destination goes: its page and the numbers that follow its kind. The
	/// kinds with a position are XYZ (left, top), FitH (top), FitR (left, bottom, right, top) and
	/// FitBH (top).
	/// </summary>
	internal abstract class ContentObject
	{
		private readonly WidthArray destination;

		protected ContentObject(WidthArray destination, KeyValue page)
		{
			this.destination = destination;
			Page = page;
		}

		public KeyValue Page { get; }

		protected PdfObject GetParameter(int index) => destination.Get(index + 2);

		/// <summary>
		/// The view a destination array gives, or null for a kind without a position or too few
		/// entries.
		/// </summary>
		public static ContentObject FromDestination(WidthArray destination, KeyValue page)
		{
			switch (destination.Count > 1 ? destination.Get(1).AsName()?.Name : null)
			{
				case "XYZ" when destination.Count >= 4:
					return new PositionedText(destination, page);
				case "FitH" when destination.Count >= 3:
					return new ImageObject(destination, page);
				case "FitR" when destination.Count >= 6:
					return new PathObject(destination, page);
				case "FitBH" when destination.Count >= 3:
					return new ShadingObject(destination, page);
				default:
					return null;
			}
		}
	}

	internal class PositionedText : ContentObject
	{
		public PositionedText(WidthArray destination, KeyValue page) : base(destination, page) { }

		public PdfObject GetLeft() => GetParameter(0);

		public PdfObject GetTop() => GetParameter(1);
	}

	internal class ImageObject : ContentObject
	{
		public ImageObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public PdfObject GetTop() => GetParameter(0);
	}

	internal class PathObject : ContentObject
	{
		public PathObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public PdfObject GetLeft() => GetParameter(0);

		public PdfObject GetTop() => GetParameter(3);
	}

	internal class ShadingObject : ContentObject
	{
		public ShadingObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public PdfObject GetTop() => GetParameter(0);
	}

	/// <summary>
	/// The node a destination resolves to; GetPage gives where it goes.
	/// </summary>
	internal class DestinationNode
	{
		private readonly ContentObject target;

		public DestinationNode(ContentObject target)
		{
			this.target = target;
		}

		public ContentObject GetPage() => target;
	}

	internal static class DestinationValues
	{
		/// <summary>
		/// A destination's number; a null entry (keep the current value) throws InvalidCastException.
		/// </summary>
		public static CharacterCodeValue GetValue(this PdfObject value) => value.AsNumber();

		public static PageDocument.IDocument GetDocument(this Documents.IDocument document) => document.GetNativeHandle();

		/// <summary>
		/// The named destinations of the catalog: the Dests dictionary (names) and the Dests name
		/// tree under Names (strings), each name to its destination.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, PdfObject> GetDestinations(this DictionaryTypes.DictionaryObject catalog)
		{
			var destinations = new System.Collections.Generic.Dictionary<string, PdfObject>();
			var dests = catalog.LookupDictionary(KeyModels.CMapOperator.Dests);
			if (dests != null)
				foreach (var key in dests.GetKeys())
					destinations[key.Name] = dests.Get(key);
			AddNameTree(catalog.LookupDictionary(KeyModels.CMapOperator.Names)?.LookupDictionary(KeyModels.CMapOperator.Dests), destinations, 0);
			return destinations;
		}

		private static void AddNameTree(DictionaryTypes.DictionaryObject node, System.Collections.Generic.Dictionary<string, PdfObject> destinations, int depth)
		{
			// The depth bound keeps a node that names itself as a kid from looping.
			if (node == null || depth > 32) return;
			var names = node.LookupArray(KeyModels.CMapOperator.Names);
			for (var i = 0; names != null && i + 1 < names.Count; i += 2)
				if (names.Get(i) is nV6QpTouUvpx0Pk1wo51.PdfNameObject name && !destinations.ContainsKey(name.ASCIIString))
					destinations[name.ASCIIString] = names.Get(i + 1);
			var kids = node.LookupArray(KeyModels.CMapOperator.Kids);
			for (var i = 0; kids != null && i < kids.Count; i++)
				AddNameTree(kids.GetDictionary(i), destinations, depth + 1);
		}
	}
}
