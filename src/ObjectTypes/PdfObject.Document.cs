namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		/// <summary>
		/// The object a reference stands for, as the text-string and number readers take it.
		/// </summary>
		public PdfObject GetRawValue() => GetTarget();
	}
}
