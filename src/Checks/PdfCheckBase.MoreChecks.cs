namespace Checks
{
	internal abstract partial class PdfCheckBase
	{
		// The symbolic-font encoding check records its failure on the text through this name.
		protected void MarkGfxViolation(object obj, string message) => Fail(obj, message);
	}
}
