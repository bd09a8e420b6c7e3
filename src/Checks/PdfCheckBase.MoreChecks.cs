namespace Checks
{
	internal abstract partial class PdfCheckBase
	{
		// The form-field tooltip check records its failure on the field through this name.
		protected void jQo4hVpj7WJ(object obj, string message) => Fail(obj, message);

		// The two CMap checks record their failure on the text through this name.
		protected void diD4hLe4Eqw(object obj, string message) => Fail(obj, message);

		// The symbolic-font encoding check records its failure on the text through this name.
		protected void MarkGfxViolation(object obj, string message) => Fail(obj, message);
	}
}
