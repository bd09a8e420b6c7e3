using System;
using System.IO;
using System.Windows.Forms;

internal static class gTxAdJ4GysUHE2rSH351
{
    internal static readonly Func<string> BUe4GF9Vuje = () => Path.GetTempPath();

    internal static readonly Func<string> uEr4Gkiaemi = () => Application.StartupPath;

    internal static string Kl346hY0AJi(Func<string> call) => call();
}
