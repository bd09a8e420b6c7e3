namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		/// <summary>
		/// The object itself, or the one a reference stands for, as the structure checks take it.
		/// </summary>
		public PdfObject GetPdfObject() => GetTarget();
	}
}
