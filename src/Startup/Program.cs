/*
 * Starts the desktop application. It installs a handler that shows UI-thread exceptions in a
 * report dialog, then takes the thread culture from a single command-line argument or else from a
 * registry value. Finally it enables visual styles and DevExpress skins and runs ReportForm as the
 * main form.
 */
using AccessibilityReports;
using DevExpress.Skins;
using DevExpress.UserSkins;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Startup
{
  internal static class ValueHolder
  {
    public static readonly Nullable<int> OptionalCount;

    [STAThread]
    private static void Main(string[] args)
    {
      // The handler delegate is created once, cached in the nested class, and then attached.
      Application.ThreadException += ExceptionHandlerCache.UnhandledExceptionHandler ?? (ExceptionHandlerCache.UnhandledExceptionHandler = new ThreadExceptionEventHandler(Application_ThreadException));
      // Exactly one argument is read as a culture name and applied to both formatting and UI
      // culture; any other count falls back to the registry.
      if (args.Length == 1)
      {
        Thread.CurrentThread.CurrentCulture = new CultureInfo(args[0]);
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(args[0]);
      }
      else
      {
        // Registry.GetValue yields null when the value is absent, and "as string" turns a
        // non-string value into null, so both cases skip the culture change.
        string lang = Registry.GetValue(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473441072), ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107791360), null) as string;
        if (lang != null)
        {
          try
          {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
          }
          catch (CultureNotFoundException)
          {
          }
        }
      }
      // Visual styles and skins must be set before the first form is created.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      SkinManager.EnableFormSkins();
      BonusSkins.Register();
      Application.Run(new ReportForm());
    }

    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      // Shows the caught exception in a modal report dialog, then pumps pending messages once it
      // closes.
      new ReportExporter(WELRENIX.Properties.Resources.Application_UnhandledException, e.Exception).ShowDialog();
      Application.DoEvents();
    }

    private static class ExceptionHandlerCache
    {
      public static ThreadExceptionEventHandler UnhandledExceptionHandler;
    }
  }
}
