using ArrayTypes;
using KeyModels;
using ObjectTypes;
using PdfReferences;

namespace Destinations
{
	/// <summary>
	/// The XYZ destination: a page with the left and top coordinates and the zoom to show it at.
	/// </summary>
	internal static class XyzDestination
	{
		public static WidthArray Create(KeyTypes.KeyValue page, double left, double top, double zoom)
		{
			WidthArray destination = new WidthArray();
			destination.Add(page.GetDictionary().Parent as PdfReference ?? (PdfObject)page.GetDictionary());
			destination.Add(new Document.Names.NameObject(CMapOperator.XYZ));
			destination.Add(new Asn1Values.RealValue(left));
			destination.Add(new Asn1Values.RealValue(top));
			destination.Add(new Asn1Values.RealValue(zoom));
			return destination;
		}
	}
}
