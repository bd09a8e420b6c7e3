/*
 * Each name is a static property whose getter calls Get with its literal on every read, so nothing
 * in this part runs during the type's static initialization. Lower-case and upper-case twins are
 * different keys because PDF names are case-sensitive: ca and CA are the fill and stroke constant
 * alphas, and op and OP are the fill and stroke overprint flags.
 */
namespace KeyModels
{
	/// <summary>
	/// The names the content interpreter looks up: resource categories, ExtGState entries, colour
	/// space families, XObject, shading and pattern keys. They are properties, not fields: static
	/// fields of another part of the class may be set before the table Get fills.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static CMapOperator AIS => Get("AIS");

		public static CMapOperator BBox => Get("BBox");

		/// <summary>
		/// BG and BG2, like UCR and UCR2 and TR and TR2, are the older and newer forms of the same
		/// ExtGState function entries, and PDF lets the 2 form also take the name Default.
		/// </summary>
		public static CMapOperator BG => Get("BG");

		public static CMapOperator BG2 => Get("BG2");

		public static CMapOperator BM => Get("BM");

		public static CMapOperator ca => Get("ca");

		public static CMapOperator CA => Get("CA");

		public static CMapOperator CalGray => Get("CalGray");

		public static CMapOperator CalRGB => Get("CalRGB");

		/// <summary>
		/// D is the ExtGState dash pattern: an array holding the dash array and its phase.
		/// </summary>
		public static CMapOperator D => Get("D");

		public static CMapOperator DeviceN => Get("DeviceN");

		public static CMapOperator ExtGState => Get("ExtGState");

		public static CMapOperator FL => Get("FL");

		public static CMapOperator Form => Get("Form");

		public static CMapOperator HT => Get("HT");

		public static CMapOperator HTO => Get("HTO");

		public static CMapOperator ICCBased => Get("ICCBased");

		public static CMapOperator Indexed => Get("Indexed");

		public static CMapOperator Lab => Get("Lab");

		public static CMapOperator LC => Get("LC");

		public static CMapOperator LJ => Get("LJ");

		public static CMapOperator LW => Get("LW");

		public static CMapOperator Matrix => Get("Matrix");

		public static CMapOperator ML => Get("ML");

		public static CMapOperator op => Get("op");

		public static CMapOperator OP => Get("OP");

		public static CMapOperator OPM => Get("OPM");

		public static CMapOperator PatternType => Get("PatternType");

		public static CMapOperator Properties => Get("Properties");

		public static CMapOperator PS => Get("PS");

		public static CMapOperator RI => Get("RI");

		public static CMapOperator SA => Get("SA");

		public static CMapOperator Separation => Get("Separation");

		public static CMapOperator Shading => Get("Shading");

		public static CMapOperator ShadingType => Get("ShadingType");

		public static CMapOperator SMask => Get("SMask");

		/// <summary>
		/// StructParents, plural, sits on pages and XObjects; the singular StructParent is in the
		/// document-layer part.
		/// </summary>
		public static CMapOperator StructParents => Get("StructParents");

		public static CMapOperator TK => Get("TK");

		public static CMapOperator TR => Get("TR");

		public static CMapOperator TR2 => Get("TR2");

		public static CMapOperator UCR => Get("UCR");

		public static CMapOperator UCR2 => Get("UCR2");

		public static CMapOperator XObject => Get("XObject");
	}
}
