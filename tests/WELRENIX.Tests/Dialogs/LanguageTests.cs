using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OptionPicker;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Dialogs
{
    public class LanguageTests
    {
        /// <summary>
        /// A culture whose name is the one the dialog compares with; the names it compares with
        /// are hidden strings, which no real culture carries here.
        /// </summary>
        private sealed class NamedCulture : CultureInfo
        {
            private readonly string name;

            internal NamedCulture(string name) : base("en")
            {
                this.name = name;
            }

            public override string Name => name;
        }

        /// <summary>
        /// Sets the culture, clicks the main window's language button and hands the dialog,
        /// its five options and its Apply button to inDialog; the dialog is closed afterwards if
        /// still open. Returns whether the dialog closed itself.
        /// </summary>
        private static bool OpenLanguageDialog(CultureInfo culture, Action<ChoiceDialog, RadioButton[], SimpleButton> inDialog)
        {
            bool opened = false, closedItself = false;
            using (MainWindow.TermsChoice(1))
            {
                MainWindow.Run(window =>
                {
                    if (window == null)
                        return;
                    var dialog = Application.OpenForms.OfType<ChoiceDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        var apply = MainWindow.Descendants(dialog).OfType<SimpleButton>().Single(b => b != dialog.CancelButton);
                        inDialog(dialog, MainWindow.Descendants(dialog).OfType<RadioButton>().ToArray(), apply);
                        closedItself = !dialog.Visible;
                        dialog.Close();
                    }
                    else if (!opened)
                    {
                        opened = true;
                        Thread.CurrentThread.CurrentCulture = culture;
                        MainWindow.Descendants(window).OfType<SimpleButton>().Single(b => b.Text == "Language").PerformClick();
                        window.Close();
                    }
                });
            }
            Assert.True(opened);
            return closedItself;
        }

        [Theory]
        [InlineData(25008, 0)]
        [InlineData(25016, 1)]
        [InlineData(25024, 2)]
        [InlineData(25032, 3)]
        [InlineData(25040, 4)]
        [InlineData(0, 0)]
        public void TheDialogPreselectsTheCurrentLanguageOrElseTheFirst(int key, int expected)
        {
            var culture = key == 0 ? new CultureInfo("de-DE") : new NamedCulture(StringLookup.GetMessage(key));
            int selected = -1;
            bool inside = false;
            OpenLanguageDialog(culture, (dialog, options, apply) =>
            {
                selected = Array.FindIndex(options, o => o.Checked);
                // Apply lies inside the table that fills the dialog, below the options.
                inside = apply.Parent.Size == dialog.ClientSize && apply.Parent.ClientRectangle.Contains(apply.Bounds) && options.All(o => o.Bottom <= apply.Top);
            });
            Assert.Equal(expected, selected);
            Assert.True(inside);
        }

        [Fact]
        public void ApplyWithAnotherLanguageStoresItUnderTheProgramsRegistryKeyBeforeTheRestart()
        {
            // The registry key's name is a hidden string, so here the store stops at the key
            // name (no registry root) and the restart after it is never reached.
            Exception error = null;
            OpenLanguageDialog(new NamedCulture(StringLookup.GetMessage(25016)), (dialog, options, apply) =>
            {
                options[2].Checked = true;
                error = Record.Exception(() => apply.PerformClick());
            });
            Assert.IsType<ArgumentException>(error);
            Assert.Contains("Registry.SetValue", error.StackTrace);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ApplyWithTheSameLanguageOrCancelClosesWithoutStoring(bool cancel)
        {
            Exception error = null;
            bool closed = OpenLanguageDialog(new NamedCulture(StringLookup.GetMessage(25016)), (dialog, options, apply) =>
            {
                if (cancel)
                    options[3].Checked = true;
                error = Record.Exception(() => (cancel ? (Button)dialog.CancelButton : apply).PerformClick());
            });
            Assert.Null(error);
            Assert.True(closed);
        }
    }
}
