/*
 * Each name here is a static readonly field, so Get runs once per field while the class's static
 * fields are initialized, in the order written within this part; later reads return the stored
 * object. Callers look up dictionary keys with these, and some also serve as name values, such as
 * Catalog, Page, Widget, GoTo and XYZ.
 */
namespace KeyModels
{
	/// <summary>
	/// Names of the document layer: catalog, page tree, structure tree, outlines, information.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static readonly CMapOperator Catalog = Get("Catalog");

		public static readonly CMapOperator Pages = Get("Pages");

		/// <summary>
		/// Count is the number of leaf pages under a page tree node; in an outline item, a negative
		/// count marks the item closed.
		/// </summary>
		public static readonly CMapOperator Count = Get("Count");

		public static readonly CMapOperator Page = Get("Page");

		public static readonly CMapOperator MediaBox = Get("MediaBox");

		public static readonly CMapOperator CropBox = Get("CropBox");

		public static readonly CMapOperator BleedBox = Get("BleedBox");

		public static readonly CMapOperator TrimBox = Get("TrimBox");

		public static readonly CMapOperator ArtBox = Get("ArtBox");

		/// <summary>
		/// Rotate is a clockwise multiple of 90 degrees, and pages inherit it from their parents.
		/// </summary>
		public static readonly CMapOperator Rotate = Get("Rotate");

		public static readonly CMapOperator StructTreeRoot = Get("StructTreeRoot");

		public static readonly CMapOperator RoleMap = Get("RoleMap");

		public static readonly CMapOperator ClassMap = Get("ClassMap");

		/// <summary>
		/// The parent tree is a number tree keyed by StructParent or StructParents, and its leaves
		/// hold Nums pairs.
		/// </summary>
		public static readonly CMapOperator ParentTree = Get("ParentTree");

		public static readonly CMapOperator ParentTreeNextKey = Get("ParentTreeNextKey");

		public static readonly CMapOperator IDTree = Get("IDTree");

		public static readonly CMapOperator MarkInfo = Get("MarkInfo");

		public static readonly CMapOperator Marked = Get("Marked");

		public static readonly CMapOperator Suspects = Get("Suspects");

		public static readonly CMapOperator ViewerPreferences = Get("ViewerPreferences");

		public static readonly CMapOperator Metadata = Get("Metadata");

		public static readonly CMapOperator Outlines = Get("Outlines");

		public static readonly CMapOperator AcroForm = Get("AcroForm");

		public static readonly CMapOperator Lang = Get("Lang");

		public static readonly CMapOperator Title = Get("Title");

		public static readonly CMapOperator Author = Get("Author");

		public static readonly CMapOperator Subject = Get("Subject");

		public static readonly CMapOperator Keywords = Get("Keywords");

		public static readonly CMapOperator Creator = Get("Creator");

		public static readonly CMapOperator Producer = Get("Producer");

		public static readonly CMapOperator CreationDate = Get("CreationDate");

		public static readonly CMapOperator ModDate = Get("ModDate");

		public static readonly CMapOperator PageLabels = Get("PageLabels");

		public static readonly CMapOperator Nums = Get("Nums");

		/// <summary>
		/// Names holds alternating keys and values in a name tree node; IdTreeNode.Find reads them
		/// in steps of two before it descends into Kids.
		/// </summary>
		public static readonly CMapOperator Names = Get("Names");

		/// <summary>
		/// Limits gives the least and greatest key under an intermediate node.
		/// </summary>
		public static readonly CMapOperator Limits = Get("Limits");

		public static readonly CMapOperator Next = Get("Next");

		public static readonly CMapOperator Last = Get("Last");

		public static readonly CMapOperator Dest = Get("Dest");

		public static readonly CMapOperator A = Get("A");

		public static readonly CMapOperator Alt = Get("Alt");

		public static readonly CMapOperator ActualText = Get("ActualText");

		/// <summary>
		/// E is the expansion of an abbreviation in a structure element.
		/// </summary>
		public static readonly CMapOperator E = Get("E");

		public static readonly CMapOperator Pg = Get("Pg");

		/// <summary>
		/// K holds a structure element's kids: elements, marked-content IDs or object references.
		/// </summary>
		public static readonly CMapOperator K = Get("K");

		public static readonly CMapOperator Stm = Get("Stm");

		public static readonly CMapOperator Annots = Get("Annots");

		public static readonly CMapOperator Tabs = Get("Tabs");

		/// <summary>
		/// StructParent, on an annotation, is its single key in the parent tree.
		/// </summary>
		public static readonly CMapOperator StructParent = Get("StructParent");

		public static readonly CMapOperator Version = Get("Version");

		public static readonly CMapOperator Fields = Get("Fields");

		public static readonly CMapOperator Dests = Get("Dests");

		/// <summary>
		/// XYZ is a destination kind that gives left, top and zoom after the page.
		/// </summary>
		public static readonly CMapOperator XYZ = Get("XYZ");

		public static readonly CMapOperator GoTo = Get("GoTo");

		public static readonly CMapOperator Rect = Get("Rect");

		public static readonly CMapOperator Contents = Get("Contents");

		public static readonly CMapOperator Annot = Get("Annot");

		public static readonly CMapOperator Widget = Get("Widget");

		public static readonly CMapOperator FT = Get("FT");

		/// <summary>
		/// F is both the annotation flags and the file entry of a file specification; the
		/// dictionary it sits in decides which.
		/// </summary>
		public static readonly CMapOperator F = Get("F");

		public static readonly CMapOperator TU = Get("TU");

		/// <summary>
		/// Placement, RowSpan, ColSpan, Headers and Scope are layout and table attribute keys of
		/// structure elements.
		/// </summary>
		public static readonly CMapOperator Placement = Get("Placement");

		public static readonly CMapOperator RowSpan = Get("RowSpan");

		public static readonly CMapOperator ColSpan = Get("ColSpan");

		public static readonly CMapOperator Headers = Get("Headers");

		public static readonly CMapOperator Scope = Get("Scope");

		public static readonly CMapOperator DisplayDocTitle = Get("DisplayDocTitle");
	}
}
