namespace Checks
{
	internal abstract partial class PdfCheckBase
	{
		// PTagUsageCheck logs its CheckWarn* messages through this name.
		protected void _LogFailMethodRaw(object obj, string message) => Warn(obj, message);

		// The printer-mark check records its CheckFail* message on the annotation through this name.
	}
}
