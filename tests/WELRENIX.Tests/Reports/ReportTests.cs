/*
 * Drives the whole program to produce a PDF/UA and a WCAG report of a tagged file, then checks the
 * saved report's text, fonts, structure and figures. Font writes small TrueType files from 16-bit
 * words. TestFont is also used by ReportRuleTests, and TextFont is written under each name the
 * report loads beside the program. MakeReport steps the main window through opening, clicking, the
 * save dialog and the failed start, collecting what each step shows, and restores PATH and removes
 * its files in finally. The test then parses the saved report and compares it with what the window
 * showed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AccessibilityReports;
using ArrayTypes;
using CacheStores;
using ContentStream.Operators;
using DevExpress.XtraEditors;
using DictionaryTypes;
using PdfIntegers;
using ElementTypes;
using FontPrograms;
using ImageElements;
using KeyModels;
using PageItems;
using PdfStreams;
using RenderContexts;
using ResourceKeys;
using ResourceModels;
using TextElements;
using WELRENIX.Tests.Writing;
using PdfReferences;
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
        /// Writes each value as two bytes, high byte first, keeping only its low 16 bits. Negatives
        /// come out in two's complement: -500 gives 0xFE 0x0C and -1 gives 0xFF 0xFF. Char
        /// arguments are widened to their code.
        /// </summary>
        private static byte[] Bytes(params int[] words) => words.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).ToArray();

        /// <summary>
        /// TextFont repeats this one array 95 times, and Font copies its bytes into glyf once per
        /// glyph.
        /// </summary>
        private static readonly byte[] Square = Bytes(1, 0, 0, 500, 700, 3, 0, 0x0101, 0x0101, 0, 0, 500, 0, 0, -500, 0, 700, 0, -700);

        /// <summary>
        /// A TrueType font of three glyphs: the missing glyph, a square for 'D' and a composite
        /// for 'o' made of the square.
        /// </summary>
        internal static byte[] TestFont() => Font(new[] { Square, Bytes(-1, 0, 0, 500, 700, 0x0002, 1, 0) }, new[] { 500, 600, 700 },
            Bytes(0, 1, 3, 1, 0, 12, 4, 40, 0, 6, 4, 1, 2, 'D', 'o', 0xFFFF, 0, 'D', 'o', 0xFFFF, 1 - 'D', 2 - 'o', 1, 0, 0, 0));

        /// <summary>
        /// A TrueType font with a square glyph of its own for each printable ASCII character.
        /// </summary>
        private static byte[] TextFont() => Font(Enumerable.Repeat(Square, 95).ToArray(), Enumerable.Repeat(500, 96).ToArray(),
            Bytes(0, 1, 3, 1, 0, 12, 4, 32, 0, 4, 4, 1, 0, '~', 0xFFFF, 0, ' ', 0xFFFF, 1 - ' ', 1, 0, 0));

        /// <summary>
        /// A TrueType font of the missing glyph (no outline) and the given glyphs, with their
        /// advance widths and cmap.
        /// </summary>
        private static byte[] Font(byte[][] glyphs, int[] widths, byte[] cmap)
        {
            // head table: unitsPerEm 1000 at byte 18, the font box 0, 0, 500, 700 at byte 36, and
            // indexToLocFormat 1 at byte 51, so loca holds 32-bit offsets.
            byte[] head = new byte[54];
            Bytes(0, 0, 500, 700).CopyTo(head, 36);
            Bytes(1000).CopyTo(head, 18);
            head[51] = 1;
            // hhea: ascender 800 and descender -200 from byte 4, and at byte 34 the count of
            // horizontal metrics, one per width.
            byte[] hhea = new byte[36];
            Bytes(800, -200).CopyTo(hhea, 4);
            Bytes(widths.Length).CopyTo(hhea, 34);
            // Running end offset of the glyph data, advanced inside the loca selector; ToArray
            // runs that selector once, in order, while the initializer is built.
            int offset = 0;
            // maxp version 0.5 carries only the glyph count, taken from widths, so widths must
            // hold one entry more than glyphs, for the missing glyph. loca starts with two zero
            // offsets, giving the missing glyph no outline, then each glyph's end offset with a
            // high word of 0. That layout holds only while glyf stays under 65536 bytes.
            return TrueTypeWriter.Write(new Dictionary<string, byte[]>
            {
                ["head"] = head,
                ["hhea"] = hhea,
                ["maxp"] = Bytes(0, 0x5000, widths.Length),
                ["hmtx"] = widths.SelectMany(width => Bytes(width, 0)).ToArray(),
                ["loca"] = Bytes(0, 0, 0, 0).Concat(glyphs.SelectMany(glyph => Bytes(0, offset += glyph.Length))).ToArray(),
                ["glyf"] = glyphs.SelectMany(glyph => glyph).ToArray(),
                ["cmap"] = cmap,
            });
        }

        /// <summary>
        /// Starts the program, opens and checks a tagged file, presses the report button and saves
        /// the report where the save dialog is answered. The start of the saved file is made to
        /// fail (no handler can be found on a PATH of only the report's folder), so nothing is
        /// launched: the message box it shows is closed and its caption kept, and so are the
        /// texts that the named labels of the main window show when the button is pressed.
        /// </summary>
        private static (byte[] Report, string Caption, string[] Shown, ChildTraversal.IChildNodeSequence Wcag) MakeReport(string button, string[] labels)
        {
            // A fresh random folder holds only the checked file and the report, since this folder
            // alone is put on PATH.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "checked.pdf"), report = Path.Combine(folder, "report.pdf");
            File.WriteAllBytes(path, Checks.CheckFrameworkTests.TaggedFile());
            // The fonts go beside the program's assembly, where the report reads them; finally
            // deletes them again.
            string programFolder = Path.GetDirectoryName(typeof(ReportForm).Assembly.Location);
            foreach (string name in FontNames)
                File.WriteAllBytes(Path.Combine(programFolder, name), TextFont());
            // The original PATH is kept so finally can restore it even if the run throws.
            string searchPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder);
            // State shared across the callback's calls: each call looks at the open forms and
            // advances at most one step, guarded by these flags.
            Task open = null;
            bool pressed = false, answered = false;
            string caption = null;
            string[] shown = null;
            ChildTraversal.IChildNodeSequence wcag = null;
            try
            {
                RunMain(new[] { "en" }, window =>
                {
                    var forms = Application.OpenForms.Cast<Form>().ToList();
                    var dialog = forms.FirstOrDefault(form => form.GetType().Name == "DialogForm");
                    var message = forms.FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    // The first call starts opening the file; later calls wait until that task has
                    // completed.
                    if (open == null)
                        open = ((ReportForm)window).OpenDocument(path);
                    else if (open.IsCompleted && !pressed)
                    {
                        pressed = true;
                        // Read before the click; the test later expects each of these label texts
                        // among the report's paragraph runs.
                        shown = labels.Select(name => ((Control)typeof(ReportForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Text).ToArray();
                        // The private checkedRoots field is a tuple of three root sequences and a
                        // list of exceptions. Its second sequence is kept to compare with the
                        // report's guideline counts.
                        wcag = ((ValueTuple<ChildTraversal.IChildNodeSequence, ChildTraversal.IChildNodeSequence, ChildTraversal.IChildNodeSequence, IEnumerable<Exception>>)typeof(ReportForm).GetField("checkedRoots", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Item2;
                        // Posted rather than run here, so this callback returns before the click
                        // opens its modal save dialog. Close in finally ends the program even if
                        // the click throws.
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
                            // The file name box is the combo whose text starts with the checked
                            // file's name; putting the full report path there saves into the temp
                            // folder.
                            Descendants(dialog).OfType<ComboBox>().Single(box => box.Text.StartsWith("checked")).Text = report;
                            Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        }));
                    }
                    else if (message != null)
                    {
                        // A message box seen at this stage is the failed start; its caption is
                        // kept, and closing it lets the program go on.
                        caption = message.Text;
                        message.Close();
                    }
                });
                // A null report means the save never wrote the file.
                return (File.Exists(report) ? File.ReadAllBytes(report) : null, caption, shown, wcag);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", searchPath);
                foreach (string name in FontNames)
                    File.Delete(Path.Combine(programFolder, name));
                // Removes the folder with the checked file and the report, recursively.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Searches the raw file bytes for text encoded as UTF-16BE, so it finds only strings
        /// stored uncompressed in that form. Start positions run from 0 up to, but not including,
        /// the file length minus the text's byte length; a text longer than the file makes
        /// Enumerable.Range throw.
        /// </summary>
        private static bool Holds(byte[] file, string text)
        {
            byte[] utf16 = Encoding.BigEndianUnicode.GetBytes(text);
            return Enumerable.Range(0, file.Length - utf16.Length).Any(i => utf16.Select((b, j) => file[i + j] == b).All(same => same));
        }

        /// <summary>
        /// Each row names a button and the five private controls whose texts the report must
        /// repeat; params gathers them into labels.
        /// </summary>
        [Theory]
        [InlineData("PDF/UA report", "fileNameLabel", "resultLabel", "passedLabel", "warnedLabel", "failedLabel")]
        [InlineData("WCAG report", "fileNameEdit", "summaryLabel", "tagsEdit", "pagesEdit", "sizeEdit")]
        public void TheReportOfACheckedFileHoldsItsTitleOutlineResultsAndFiguresAndTheFailedStartIsShown(string button, params string[] labels)
        {
            var (report, caption, shown, wcag) = MakeReport(button, labels);

            Assert.NotNull(report);
            // The kept caption must be the error shown when the saved report cannot be started.
            Assert.Equal(Properties.Resources.MainForm_buttonPdfReport_Click_Error, caption);
            Assert.True(Holds(report, Properties.Resources.Template_H1_WELRENIX_Test_Report_Outline_Prefix + Properties.Resources.Template_H1_WELRENIX_Test_Report));
            Assert.True(Holds(report, Properties.Resources.Template_Producer));
            Assert.True(Holds(report, Properties.Resources.Template_H2_About_WELRENIX));
            using (var store = new ObjectCacheStore())
            {
                // Goes from the trailer to the catalog, then to the first page, and interprets its
                // decoded content against its resources, so marked content can be looked up by
                // MCID.
                var root = new DocumentSavingTests.Reader(store, new MemoryStream(report)).GetTrailer().GetTrailer().LookupDictionary(CMapOperator.Root);
                DictionaryObject page = root.LookupDictionary(CMapOperator.Get("Pages")).LookupArray(CMapOperator.Kids).GetDictionary(0);
                RenderContext content = ElementTreeBuilder.Interpret(((PdfStream)page.Get(CMapOperator.Contents)).GetDecodedStream(), new ResourceDictionary(page.LookupDictionary(CMapOperator.Resources)), 0);
                // The structure root's K is one element whose own K array holds the report's tags;
                // only titled tags are kept.
                WidthArray kids = root.LookupDictionary(CMapOperator.StructTreeRoot).LookupDictionary(CMapOperator.K).LookupArray(CMapOperator.K);
                var tags = Enumerable.Range(0, kids.Count).Select(i => new StructureElement(kids.GetDictionary(i))).Where(tag => tag.Title != null).ToList();
                // Each tag's K is taken as a single MCID integer; the cast fails for a tag with
                // any other kind of K.
                PageItem Content(StructureElement tag) => content.GetObjectAt(((PdfInteger)tag.GetDictionary().Get(CMapOperator.K)).GetValue());
                // For each P tag the last coloured text run of its content is taken; tags whose
                // content has none are skipped.
                var runs = tags.Where(tag => tag.GetStructureType() == "P").Select(tag => Content(tag).OfType<ColoredElement>().LastOrDefault()).Where(run => run != null).ToList();
                // Every such run must use a font with an embedded TrueType program.
                Assert.All(runs, run => Assert.NotNull(run.TextState().Font.FontObject().AsDictionary().LookupDictionary(CMapOperator.FontDescriptor).Get(CMapOperator.FontFile2)));
                // Assert.Subset passes when every text the window showed appears among those run
                // texts.
                Assert.Subset(new HashSet<string>(runs.Select(run => run.UnicodeText)), new HashSet<string>(shown));
                if (button == "WCAG report")
                {
                    // Under each guideline's heading, in the order the principles hold them, its passed, warned and failed counts.
                    var texts = runs.Select(run => run.UnicodeText).ToList();
                    var headings = new[] { Properties.Resources.Template_TH_Text_Alternatives, Properties.Resources.Template_TH_Time_Based_Media, Properties.Resources.Template_TH_Adaptable, Properties.Resources.Template_TH_Distinguishable, Properties.Resources.Template_TH_Keyboard_Accessible, Properties.Resources.Template_TH_Enough_Time, Properties.Resources.Template_TH_Seizures_And_Physical_Reactions, Properties.Resources.Template_TH_Navigable, Properties.Resources.Template_TH_Input_Modalities, Properties.Resources.Template_TH_Readable, Properties.Resources.Template_TH_Predictable, Properties.Resources.Template_TH_Input_Assistance, Properties.Resources.Template_TH_Compatible };
                    // Flattens the principles into their guidelines, in order, to pair with the
                    // thirteen headings. For each pair, the three texts after the heading's first
                    // occurrence must be the passed, warned and failed counts.
                    var guidelines = wcag.SelectMany(principle => principle).ToList();
                    Assert.Equal(headings.Length, guidelines.Count);
                    Assert.All(headings.Zip(guidelines, (heading, guideline) => (heading, guideline)), pair => Assert.Equal(
                        new[] { pair.guideline.PassedCount, pair.guideline.WarnedCount, pair.guideline.FailedCount }.Select(count => count.ToString()),
                        texts.Skip(texts.IndexOf(pair.heading) + 1).Take(3)));
                }
                var figures = tags.Where(tag => tag.GetStructureType() == "Figure").ToList();
                // Exactly two figures, in this order, the document preview and the failed result
                // image, named by their alternate texts; each owns a single image.
                Assert.Equal(new[] { Properties.Resources.Template_Document_Preview_Alt_Text, Properties.Resources.ExecutionContext_CheckCompleted_Failed }, figures.Select(figure => figure.GetAlternateText()));
                Assert.All(figures, figure => Assert.IsType<ImageElement>(Assert.Single(Content(figure))));
            }
        }
    }
}
