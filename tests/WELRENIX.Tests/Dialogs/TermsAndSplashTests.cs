/*
 * Starts the program on the shared UI thread and checks its start-up order: the terms form appears
 * while the splash is visible, and stays away on later starts once "don't show again" was chosen.
 * The splash must be visible while a main window is being built and gone at the first idle after
 * the window shows. StartAndAnswerTerms drives Main through MainWindow.Run, answering the terms
 * form whenever it is open and closing the main window otherwise. Each test wraps its runs in
 * TermsChoice, so the stored terms value is fixed for the runs and put back afterwards.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AccessibilityReports;
using DevExpress.XtraEditors;
using LoadingSplash;
using TermsDialogs;
using Xunit;

namespace WELRENIX.Tests.Dialogs
{
    public class TermsAndSplashTests
    {
        /// <summary>
        /// Starts the program; if the terms appear, notes whether the splash is up meanwhile and
        /// answers them with the "don't show again" choice given. Returns whether they appeared.
        /// </summary>
        private static bool StartAndAnswerTerms(bool dontShowAgain, out bool splashMeanwhile)
        {
            bool shown = false, splash = false;
            MainWindow.Run(window =>
            {
                var terms = Application.OpenForms.OfType<TermsAcceptanceForm>().FirstOrDefault();
                if (terms != null)
                {
                    shown = true;
                    // Sampled while the terms form is open, so it records whether the splash stays
                    // visible behind it.
                    splash = Application.OpenForms.OfType<LoadingSplashForm>().Any(f => f.Visible);
                    MainWindow.Descendants(terms).OfType<CheckEdit>().Single().Checked = dontShowAgain;
                    MainWindow.Descendants(terms).OfType<SimpleButton>().Single().PerformClick();
                }
                else if (window != null)
                {
                    // The main window is closed only when no terms form is open, which lets Run
                    // return.
                    window.Close();
                }
            });
            splashMeanwhile = splash;
            return shown;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheTermsShowAtTheStartUntilTheUserChoosesNotToSeeThemAgain(bool dontShowAgain)
        {
            // A null choice deletes the stored value, so the first start must show the terms; the
            // previous value is restored on dispose.
            using (MainWindow.TermsChoice(null))
            {
                Assert.True(StartAndAnswerTerms(dontShowAgain, out bool splash));
                Assert.True(splash);
                Assert.Equal(dontShowAgain ? (object)1 : null, MainWindow.StoredTermsHidden);
                // A second start shows the terms again only when the box was left unchecked; it
                // answers with false, so the stored value stays as the first run left it.
                Assert.Equal(!dontShowAgain, StartAndAnswerTerms(false, out splash));
            }
        }

        [Fact]
        public void TheSplashShowsWhileTheMainWindowStartsAndClosesOnceItIsShown()
        {
            bool duringStart = false;
            bool? afterShown = null;
            using (MainWindow.TermsChoice(1))
            {
                MainWindow.OnUiThread(() =>
                {
                    var window = new ReportForm();
                    // Read right after the constructor returns and before Application.Run, so true
                    // means building the window already shows the splash.
                    duringStart = Application.OpenForms.OfType<LoadingSplashForm>().Any(f => f.Visible);
                    EventHandler idle = (s, e) =>
                    {
                        // The first idle comes once the window is shown; by then no splash form
                        // may remain open, visible or not.
                        afterShown = Application.OpenForms.OfType<LoadingSplashForm>().Any();
                        window.Close();
                    };
                    Application.Idle += idle;
                    Application.Run(window);
                    Application.Idle -= idle;
                });
            }
            Assert.True(duringStart);
            Assert.False(afterShown);
        }
    }
}
