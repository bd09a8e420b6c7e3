using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AccessibilityReports;
using DevExpress.XtraTreeList;
using TermsDialogs;
using Xunit;

namespace WELRENIX.Tests.Startup
{
    public class ProgramTests
    {
        /// <summary>
        /// Runs the program's Main on its own STA thread; onIdle is called on the UI thread each
        /// time the message loop is idle, until the main window is closed.
        /// </summary>
        private static void RunMain(string[] args, Action<Form> onIdle)
        {
            Exception failure = null;
            var main = typeof(global::Startup.ValueHolder).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var thread = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    // The terms shown before the main window at the first start are closed first.
                    Application.OpenForms.OfType<TermsAcceptanceForm>().FirstOrDefault()?.Close();
                    var window = Application.OpenForms.OfType<ReportForm>().FirstOrDefault();
                    if (window == null)
                        return;
                    try
                    {
                        onIdle(window);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        window.Close();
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
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the main window did not close");
            if (failure != null)
                throw failure;
        }

        private static Control[] Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();

        [Fact]
        public void StartAppliesTheCultureArgumentAndShowsTheMainWindowWithBothTrees()
        {
            CultureInfo culture = null, uiCulture = null;
            int trees = 0;
            RunMain(new[] { "de-DE" }, window =>
            {
                culture = Thread.CurrentThread.CurrentCulture;
                uiCulture = Thread.CurrentThread.CurrentUICulture;
                trees = Descendants(window).OfType<TreeList>().Count();
                window.Close();
            });
            Assert.Equal("de-DE", culture.Name);
            Assert.Equal("de-DE", uiCulture.Name);
            Assert.Equal(2, trees);
        }

        [Fact]
        public void AnInvalidCultureArgumentStopsTheStart()
        {
            var main = typeof(global::Startup.ValueHolder).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var error = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "no-such-culture-xx" } }));
            Assert.IsAssignableFrom<CultureNotFoundException>(error.InnerException);
        }

        [Fact]
        public void AnExceptionOnTheUiThreadShowsTheErrorDialog()
        {
            string details = null;
            bool thrown = false;
            RunMain(new[] { "en" }, window =>
            {
                var dialog = Application.OpenForms.OfType<ReportExporter>().FirstOrDefault();
                if (dialog != null)
                {
                    details = Descendants(dialog).OfType<TextBox>().Single().Text;
                    dialog.Close();
                }
                else if (!thrown)
                {
                    thrown = true;
                    // A resize comes as a window message, whose dispatch hands exceptions to the
                    // program's thread-exception handler; the resize returns once the error
                    // dialog is closed.
                    EventHandler resize = null;
                    resize = (s, e) =>
                    {
                        window.Resize -= resize;
                        throw new InvalidOperationException("raised on the UI thread");
                    };
                    window.Resize += resize;
                    window.Width += 10;
                    window.Close();
                }
            });
            Assert.Contains("raised on the UI thread", details);
        }
    }
}
