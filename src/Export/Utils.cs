using System.Diagnostics;

namespace Export
{
	internal static class Utils
	{
		/// <summary>
		/// Opens the file or link with the program the system has for it.
		/// </summary>
		internal static void ProcessStart(string fileName)
		{
			Process.Start(fileName);
		}
	}
}
