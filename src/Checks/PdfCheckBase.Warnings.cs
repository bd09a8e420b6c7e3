namespace Checks
{
	internal abstract partial class PdfCheckBase
	{
		// PTagUsageCheck logs its CheckWarn* messages through this name.
		protected void _LogFailMethodRaw(object obj, string message) => Warn(obj, message);
	}
}
