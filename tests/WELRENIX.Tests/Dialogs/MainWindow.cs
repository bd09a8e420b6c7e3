using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AccessibilityReports;
using Microsoft.Win32;
using Xunit;

namespace WELRENIX.Tests.Dialogs
{
    /// <summary>
    /// Drives the program from its start, and sets the stored terms choice for a test.
    /// </summary>
    internal static class MainWindow
    {
        /// <summary>
        /// Runs the program's Main on its own STA thread; onIdle is called on the UI thread with the
        /// main window (null while it is being built) each time the message loop is idle, also
        /// inside a dialog's loop, until the main window is closed.
        /// </summary>
        internal static void Run(Action<ReportForm> onIdle)
        {
            Exception failure = null;
            var main = typeof(global::Startup.ValueHolder).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var thread = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    var window = Application.OpenForms.OfType<ReportForm>().FirstOrDefault();
                    if (failure != null)
                        return;
                    try
                    {
                        onIdle(window);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            form.Close();
                    }
                };
                Application.Idle += idle;
                try
                {
                    main.Invoke(null, new object[] { new[] { "en" } });
                }
                finally
                {
                    Application.Idle -= idle;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the main window did not close");
            if (failure != null)
                throw failure;
        }

        internal static Control[] Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();

        /// <summary>
        /// Stores the terms choice (null: none stored) until disposed, then puts back what was there.
        /// </summary>
        internal static IDisposable TermsChoice(object hidden) => new StoredTermsChoice(hidden);

        internal static object StoredTermsHidden => Application.UserAppDataRegistry.GetValue("TermsHidden");

        private sealed class StoredTermsChoice : IDisposable
        {
            private readonly object before = StoredTermsHidden;

            internal StoredTermsChoice(object hidden)
            {
                Store(hidden);
            }

            public void Dispose()
            {
                Store(before);
            }

            private static void Store(object hidden)
            {
                RegistryKey settings = Application.UserAppDataRegistry;
                if (hidden == null)
                    settings.DeleteValue("TermsHidden", false);
                else
                    settings.SetValue("TermsHidden", hidden);
            }
        }
    }
}
