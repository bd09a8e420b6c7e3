namespace Checks
{
	internal abstract partial class PdfCheckBase
	{
		// The form-field tooltip check records its failure on the field through this name.

		// The two CMap checks record their failure on the text through this name.

		// The symbolic-font encoding check records its failure on the text through this name.
		protected void MarkGfxViolation(object obj, string message) => Fail(obj, message);
	}
}
