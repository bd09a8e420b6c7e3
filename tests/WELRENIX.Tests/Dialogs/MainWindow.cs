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
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static readonly Thread uiThread = StartUiThread();

        /// <summary>
        /// Mono's Windows Forms posts every await's continuation to the thread that made its first
        /// control, so every window of every test is made on this one STA thread.
        /// </summary>
        private static Thread StartUiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (var work in uiWork.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs work on the UI thread and waits for it; its exception is thrown here.
        /// </summary>
        internal static void OnUiThread(Action work)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                done.Set();
            });
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the main window did not close");
            if (failure != null)
                throw failure;
        }

        internal static void Run(Action<ReportForm> onIdle) => Run(new[] { "en" }, onIdle);

        /// <summary>
        /// Runs the program's Main with args on the UI thread; onIdle is called with the main
        /// window (null while it is being built) each time the message loop is idle, also inside a
        /// dialog's loop, until the main window is closed.
        /// </summary>
        internal static void Run(string[] args, Action<ReportForm> onIdle)
        {
            Exception failure = null;
            var main = typeof(global::Startup.ValueHolder).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            OnUiThread(() =>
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
                    main.Invoke(null, new object[] { args });
                }
                finally
                {
                    Application.Idle -= idle;
                }
            });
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
