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
using static WELRENIX.Tests.Dialogs.MainWindow;

namespace WELRENIX.Tests.Startup
{
    public class ProgramTests
    {
        /// <summary>
        /// Runs the program's Main; onIdle is called with the main window each time the message
        /// loop is idle, until the main window is closed. The terms shown before the main window at
        /// the first start are closed first.
        /// </summary>
        internal static void RunMain(string[] args, Action<Form> onIdle)
        {
            Dialogs.MainWindow.Run(args, window =>
            {
                Application.OpenForms.OfType<TermsAcceptanceForm>().FirstOrDefault()?.Close();
                if (window != null)
                    onIdle(window);
            });
        }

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
