using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AccessibilityReports;
using DevExpress.XtraEditors;
using FontPrograms;
using ResourceKeys;
using Xunit;
using static WELRENIX.Tests.Dialogs.MainWindow;
using static WELRENIX.Tests.Startup.ProgramTests;

namespace WELRENIX.Tests.Reports
{
    public class ReportTests
    {
        /// <summary>
        /// The four font files the report reads beside the program, by their hidden names.
        /// </summary>
        private static readonly string[] FontNames =
        {
            StringLookup.GetMessage(~591096689 ^ -591072576), StringLookup.GetMessage(~976880980 ^ -976905165),
            StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521737487), StringLookup.GetMessage(~1498605911 ^ -1498582620)
        };

        /// <summary>
        /// A TrueType font of three glyphs: the missing glyph, a square for 'D' and a composite
        /// for 'o' made of the square.
        /// </summary>
        internal static byte[] TestFont()
        {
            byte[] Bytes(params int[] words) => words.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).ToArray();
            byte[] square = Bytes(1, 0, 0, 500, 700, 3, 0, 0x0101, 0x0101, 0, 0, 500, 0, 0, -500, 0, 700, 0, -700);
            byte[] composite = Bytes(-1, 0, 0, 500, 700, 0x0002, 1, 0);
            byte[] head = new byte[54];
            Bytes(0, 0, 500, 700).CopyTo(head, 36);
            Bytes(1000).CopyTo(head, 18);
            head[51] = 1;
            byte[] hhea = new byte[36];
            Bytes(800, -200).CopyTo(hhea, 4);
            Bytes(3).CopyTo(hhea, 34);
            byte[] maxp = Bytes(0, 0x5000, 3);
            return TrueTypeWriter.Write(new Dictionary<string, byte[]>
            {
                ["head"] = head,
                ["hhea"] = hhea,
                ["maxp"] = maxp,
                ["hmtx"] = Bytes(500, 0, 600, 0, 700, 0),
                ["loca"] = Bytes(0, 0, 0, 0, 0, square.Length, 0, square.Length + composite.Length),
                ["glyf"] = square.Concat(composite).ToArray(),
                ["cmap"] = Bytes(0, 1, 3, 1, 0, 12, 4, 40, 0, 6, 4, 1, 2, 'D', 'o', 0xFFFF, 0, 'D', 'o', 0xFFFF, 1 - 'D', 2 - 'o', 1, 0, 0, 0),
            });
        }

        /// <summary>
        /// Starts the program, opens and checks a tagged file, presses the report button and saves
        /// the report where the save dialog is answered. The start of the saved file is made to
        /// fail (no handler can be found on a PATH of only the report's folder), so nothing is
        /// launched: the message box it shows is closed and its caption kept.
        /// </summary>
        private static (byte[] Report, string Caption) MakeReport(string button)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "checked.pdf"), report = Path.Combine(folder, "report.pdf");
            File.WriteAllBytes(path, Checks.CheckFrameworkTests.TaggedFile());
            string programFolder = Path.GetDirectoryName(typeof(ReportForm).Assembly.Location);
            foreach (string name in FontNames)
                File.WriteAllBytes(Path.Combine(programFolder, name), TestFont());
            string searchPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder);
            Task open = null;
            bool pressed = false, answered = false;
            string caption = null;
            try
            {
                RunMain(new[] { "en" }, window =>
                {
                    var forms = Application.OpenForms.Cast<Form>().ToList();
                    var dialog = forms.FirstOrDefault(form => form.GetType().Name == "DialogForm");
                    var message = forms.FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    if (open == null)
                        open = ((ReportForm)window).OpenDocument(path);
                    else if (open.IsCompleted && !pressed)
                    {
                        pressed = true;
                        window.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                Descendants(window).OfType<SimpleButton>().Single(b => b.Text == button).PerformClick();
                            }
                            finally
                            {
                                window.Close();
                            }
                        }));
                    }
                    else if (dialog != null && !answered)
                    {
                        answered = true;
                        dialog.BeginInvoke((Action)(() =>
                        {
                            Descendants(dialog).OfType<ComboBox>().Single(box => box.Text.StartsWith("checked")).Text = report;
                            Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        }));
                    }
                    else if (message != null)
                    {
                        caption = message.Text;
                        message.Close();
                    }
                });
                return (File.Exists(report) ? File.ReadAllBytes(report) : null, caption);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", searchPath);
                foreach (string name in FontNames)
                    File.Delete(Path.Combine(programFolder, name));
                Directory.Delete(folder, true);
            }
        }

        private static bool Holds(byte[] file, string text)
        {
            byte[] utf16 = Encoding.BigEndianUnicode.GetBytes(text);
            return Enumerable.Range(0, file.Length - utf16.Length).Any(i => utf16.Select((b, j) => file[i + j] == b).All(same => same));
        }

        [Theory]
        [InlineData("PDF/UA report")]
        [InlineData("WCAG report")]
        public void TheReportOfACheckedFileIsSavedWithItsTitleAndOutlineAndTheFailedStartIsShown(string button)
        {
            var (report, caption) = MakeReport(button);

            Assert.NotNull(report);
            Assert.Equal(Properties.Resources.MainForm_buttonPdfReport_Click_Error, caption);
            Assert.True(Holds(report, Properties.Resources.Template_H1_WELRENIX_Test_Report_Outline_Prefix + Properties.Resources.Template_H1_WELRENIX_Test_Report));
            Assert.True(Holds(report, Properties.Resources.Template_Producer));
            Assert.True(Holds(report, Properties.Resources.Template_H2_About_WELRENIX));
        }
    }
}
