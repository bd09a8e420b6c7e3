/*
 * Each field here is set by Get during type initialization, so it is the one shared instance for
 * its text. Any name that FromBytes reads with the same text is that instance, so a lookup by one
 * of these fields matches by reference.
 */
namespace KeyModels
{
	/// <summary>
	/// Names of the trailer and of the encryption dictionary of the standard security handler.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static readonly CMapOperator Info = Get("Info");

		public static readonly CMapOperator ID = Get("ID");

		public static readonly CMapOperator Encrypt = Get("Encrypt");

		public static readonly CMapOperator Standard = Get("Standard");

		public static readonly CMapOperator V = Get("V");

		public static readonly CMapOperator R = Get("R");

		public static readonly CMapOperator O = Get("O");

		public static readonly CMapOperator U = Get("U");

		public static readonly CMapOperator OE = Get("OE");

		public static readonly CMapOperator UE = Get("UE");

		public static readonly CMapOperator Perms = Get("Perms");

		public static readonly CMapOperator EncryptMetadata = Get("EncryptMetadata");

		public static readonly CMapOperator CF = Get("CF");

		public static readonly CMapOperator StmF = Get("StmF");

		public static readonly CMapOperator StrF = Get("StrF");

		public static readonly CMapOperator CFM = Get("CFM");

		public static readonly CMapOperator StdCF = Get("StdCF");

		/// <summary>
		/// Any other Get("None") in the program returns this same instance, whatever dictionary the
		/// name is read from.
		/// </summary>
		public static readonly CMapOperator None = Get("None");

		public static readonly CMapOperator V2 = Get("V2");

		public static readonly CMapOperator AESV2 = Get("AESV2");

		public static readonly CMapOperator AESV3 = Get("AESV3");
	}
}
