using ArrayTypes;
using CharacterCodes;
using ObjectTypes;

namespace KeyTypes
{
	/// <summary>
	/// Where an explicit destination goes: its page and the numbers that follow its kind. The
	/// kinds with numbers are XYZ (left, top), FitH (top), FitV (left), FitR (left, bottom, right,
	/// top), FitBH (top) and FitBV (left).
	/// </summary>
	internal abstract class ContentObject
	{
		private readonly WidthArray destination;

		private object tag;

		protected ContentObject(WidthArray destination, KeyValue page)
		{
			this.destination = destination;
			Page = page;
		}

		public KeyValue Page { get; }

		protected PdfObject GetParameter(int index) => destination.Get(index + 2);

		public bool IsText() => this is PositionedText;
		public bool IsNumber() => this is NumberObject;
		public bool IsImage() => this is ImageObject;
		public bool IsGroup() => this is GroupObject;
		public bool IsPath() => this is PathObject;
		public bool IsVariable() => this is VariableObject;
		public bool IsShading() => this is ShadingObject;
		public bool IsOffset() => this is OffsetObject;

		public System.Type Type => GetType();

		/// <summary>
		/// The node made for this destination, so that each destination gets one node.
		/// </summary>
		public object GetTag() => tag;

		public void SetTag(object value) => tag = value;

		/// <summary>
		/// A new destination array to the page: the page, the kind, then its numbers (null, keep the
		/// current value, for a number not given).
		/// </summary>
		protected static WidthArray Create(DictionaryTypes.DictionaryObject page, string kind, params double?[] numbers)
		{
			WidthArray destination = new WidthArray();
			destination.Add(page.Parent as PdfReferences.PdfReference ?? (PdfObject)page);
			destination.Add(new Document.Names.NameObject(kind));
			foreach (double? number in numbers)
				destination.Add(number.HasValue ? new Asn1Values.RealValue(number.Value) : (PdfObject)new NullValue());
			return destination;
		}

		/// <summary>
		/// The view a destination array gives, by its kind (in the order of the PDF's table of
		/// destinations), or null for an unknown kind or too few entries.
		/// </summary>
		public static ContentObject FromDestination(WidthArray destination, KeyValue page)
		{
			switch (destination.Count > 1 ? destination.Get(1).AsName()?.Name : null)
			{
				case "XYZ" when destination.Count >= 4:
					return new PositionedText(destination, page);
				case "Fit":
					return new NumberObject(destination, page);
				case "FitH" when destination.Count >= 3:
					return new ImageObject(destination, page);
				case "FitV" when destination.Count >= 3:
					return new GroupObject(destination, page);
				case "FitR" when destination.Count >= 6:
					return new PathObject(destination, page);
				case "FitB":
					return new VariableObject(destination, page);
				case "FitBH" when destination.Count >= 3:
					return new ShadingObject(destination, page);
				case "FitBV" when destination.Count >= 3:
					return new OffsetObject(destination, page);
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

	/// <summary>
	/// Fit: the whole page.
	/// </summary>
	internal class NumberObject : ContentObject
	{
		public NumberObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public static NumberObject FromValue(DictionaryTypes.DictionaryObject page) => new NumberObject(Create(page, "Fit"), new KeyValue(page));
	}

	internal class ImageObject : ContentObject
	{
		public ImageObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public static ImageObject FromValue(DictionaryTypes.DictionaryObject page, double? top) => new ImageObject(Create(page, "FitH", top), new KeyValue(page));

		public PdfObject GetTop() => GetParameter(0);
	}

	internal class PathObject : ContentObject
	{
		public PathObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public PdfObject GetLeft() => GetParameter(0);

		public PdfObject GetTop() => GetParameter(3);
	}

	/// <summary>
	/// FitV: the page's height, at a left value.
	/// </summary>
	internal class GroupObject : ContentObject
	{
		public GroupObject(WidthArray destination, KeyValue page) : base(destination, page) { }
	}

	/// <summary>
	/// FitB: the bounding box of the page's content.
	/// </summary>
	internal class VariableObject : ContentObject
	{
		public VariableObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public static VariableObject FromValue(DictionaryTypes.DictionaryObject page) => new VariableObject(Create(page, "FitB"), new KeyValue(page));
	}

	internal class ShadingObject : ContentObject
	{
		public ShadingObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public static ShadingObject FromValue(DictionaryTypes.DictionaryObject page, double? top) => new ShadingObject(Create(page, "FitBH", top), new KeyValue(page));

		public PdfObject GetTop() => GetParameter(0);
	}

	/// <summary>
	/// FitBV: the height of the bounding box of the page's content, at a left value.
	/// </summary>
	internal class OffsetObject : ContentObject
	{
		public OffsetObject(WidthArray destination, KeyValue page) : base(destination, page) { }

		public static OffsetObject FromValue(DictionaryTypes.DictionaryObject page, double? left) => new OffsetObject(Create(page, "FitBV", left), new KeyValue(page));
	}

	internal static class DestinationValues
	{
		/// <summary>
		/// A destination's number; a null entry (keep the current value) throws InvalidCastException.
		/// </summary>
		public static CharacterCodeValue GetValue(this PdfObject value) => value.AsNumber();

		public static System.Reflection.TypeInfo Describe(this System.Type type) => System.Reflection.IntrospectionExtensions.GetTypeInfo(type);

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
				if (names.Get(i) is PdfStrings.PdfNameObject name && !destinations.ContainsKey(name.ASCIIString))
					destinations[name.ASCIIString] = names.Get(i + 1);
			var kids = node.LookupArray(KeyModels.CMapOperator.Kids);
			for (var i = 0; kids != null && i < kids.Count; i++)
				AddNameTree(kids.GetDictionary(i), destinations, depth + 1);
		}
	}
}
