/*
 * Calls private report steps of ReportForm directly, through reflection, on a form that is never
 * constructed. The steps cover truncating long names, subsetting a test TrueType font, rewriting a
 * tagged column's text in another font, dropping content of other languages and building the
 * report outline. Step is the one entry point to those methods, and Subset supplies the font the
 * column test draws with. The PDFs come from BuildFile and SetContent of the document tests, and
 * the font from ReportTests.TestFont.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using AccessibilityReports;
using Actions;
using ArrayTypes;
using ElementTypes;
using FontFiles;
using FontSubsetting;
using KeyModels;
using PageItems;
using PdfStreams;
using ResourceKeys;
using TextElements;
using Xunit;
using static WELRENIX.Tests.Document.PdfDocumentTests;

namespace WELRENIX.Tests.Reports
{
    public class ReportRuleTests
    {
        /// <summary>
        /// Looked up once and written after each object and generation number pair of the
        /// dictionaries below.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        /// <summary>
        /// The text operators are hidden strings the content reader compares with.
        /// </summary>
        private static string Text(string content) => content.Replace("BT", StringLookup.GetMessage(89258)).Replace("ET", StringLookup.GetMessage(89316))
            .Replace("Tf", StringLookup.GetMessage(89456)).Replace("Td", StringLookup.GetMessage(89448)).Replace("Tj", StringLookup.GetMessage(89464));

        /// <summary>
        /// Runs one of the window's report steps; the steps read nothing of the window itself.
        /// </summary>
        internal static object Step(string name, params object[] arguments)
        {
            // Skips every constructor, so no controls or window handle are made and each field
            // holds its default value; a step that touched one would fail.
            var form = FormatterServices.GetUninitializedObject(typeof(ReportForm));
            // Component, which Form derives from, has a finalizer that calls Dispose(false);
            // suppressing it keeps that from running later on an object no constructor set up.
            System.GC.SuppressFinalize(form);
            try
            {
                // The method is found by name alone. A name matching no method gives null and so a
                // NullReferenceException, and one matching several overloads throws
                // AmbiguousMatchException. The arguments must match the parameters in order and
                // type.
                return typeof(ReportForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
            }
            catch (TargetInvocationException exception)
            {
                // Invoke wraps whatever the step throws; rethrowing the inner exception lets a
                // test see the step's own exception type.
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Subsets the three-glyph test font to one entry per character of text, each paired with
        /// the glyph id the full font gives that character, and lets GlyphSubsetter renumber and
        /// encode them. The set is ordered by GlyphEntryComparer, and entries it rates equal are
        /// kept once.
        /// </summary>
        internal static FontProgramBase Subset(string text)
        {
            var reader = new FontFileReader(new Binary.BinaryStreamReader(ReportTests.TestFont()));
            var glyphs = new SortedSet<GlyphSubsetter.GlyphEntry>(new GlyphSubsetter.GlyphEntryComparer());
            foreach (char character in text)
                glyphs.Add(new GlyphSubsetter.GlyphEntry(character, reader.GetGlyphId(character)));
            return GlyphSubsetter.BuildFont(reader, glyphs);
        }

        /// <summary>
        /// Each row uses maxLength 20. "short.pdf" has 9 characters and comes back whole (head 9,
        /// empty tail). The 30-character name with no dot keeps "abcdefghijklm" and "yz0123"
        /// whether or not the extension is kept. With a dot and keepExtension, the tail is
        /// "tuvwxy.1234", eleven characters taking in the dot and the six before it, and the head
        /// shrinks to "abcdefgh".
        /// </summary>
        [Theory]
        [InlineData("short.pdf", 20, true, 9, 0)]
        [InlineData("abcdefghijklmnopqrstuvwxyz0123", 20, false, 13, 6)]
        [InlineData("abcdefghijklmnopqrstuvwxy.1234", 20, true, 8, 11)]
        [InlineData("abcdefghijklmnopqrstuvwxyz0123", 20, true, 13, 6)]
        public void LongTextKeepsItsHeadAndTailAndWithTheExtensionTheTailFromTheDot(string text, int maxLength, bool keepExtension, int head, int tail)
        {
            var result = (string)Step("TruncateWithEllipsis", text, maxLength, keepExtension);

            Assert.StartsWith(text.Substring(0, head), result);
            Assert.EndsWith(text.Substring(text.Length - tail), result);
            // The text comes back unchanged exactly when it already fits within maxLength.
            Assert.Equal(text.Length <= maxLength, result == text);
        }

        [Fact]
        public void TheSubsetHoldsTheTextsGlyphsRenumberedWithItsComponentsAndEncodesItsCharacters()
        {
            // Only 'o' and 'x' are asked for; the test font maps 'D' and 'o', so 'D' stays out of
            // the subset.
            FontProgramBase font = Subset("ox");

            // Encoding uses the subset's own codes: 'x' becomes 2 and 'o' becomes 1, and decoding
            // those bytes gives the text back.
            Assert.True(font.Encode("xo", out byte[] codes));
            Assert.Equal(new byte[] { 2, 1 }, codes);
            Assert.True(font.TryBytesToString(codes, out string text));
            Assert.Equal("xo", text);
            // Code 1 is 'o', whose advance in the test font is 700 units on an em of 1000, so 700
            // / 1000 = 0.7, compared to three decimals.
            Assert.Equal(0.7, font.GetWidth(new Text.CharacterCode(1u, 1)), 3);
            // The embedded TrueType program sits under the font descriptor's FontFile2 entry;
            // reading it back checks the subset's own tables.
            var file = (PdfStream)font.FontObject().AsDictionary().LookupDictionary(CMapOperator.FontDescriptor).Get(CMapOperator.FontFile2);
            var data = file.CreateStream();
            using (var subset = new FontFileReader(new Binary.BinaryStreamReader(data)))
            {
                // 'o' is a composite of the square: its glyph becomes 1 and the square 2.
                Assert.Equal(3, subset.GlyphCount);
                Assert.Equal(1, subset.GetGlyphId('o'));
                // 'D' was not asked for, so the subset maps it to the missing glyph 0.
                Assert.Equal(0, subset.GetGlyphId('D'));
                // A composite glyph starts with a 10-byte header and 2 bytes of flags, so its
                // component's glyph index is the word at byte 12. That word must name the square's
                // new id, 2.
                Assert.Equal(2, FontFileReader.ReadUInt16(subset.GetGlyph(1), 12));
                // The square keeps its original advance of 600 under its new id.
                Assert.Equal(600, subset.GetAdvanceWidth(2));
            }
        }

        /// <summary>
        /// The P element titled Passed owns MCID 0, whose content holds two 10-point Helvetica
        /// runs: "AAAA" at y 700 and "B" at y 600. ApplyColumnFormats gets that title, the text
        /// "Do", the edge flag and the subset font. The column must end as one "Do" run in that
        /// font, with its right edge in place when keepRight is true and its left edge otherwise.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AColumnShowsItsTextInItsFontKeepingTheEdgeItsFlagSaysAndDropsTheRunsAfterIt(bool keepRight)
        {
            byte[] file = BuildFile(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 >>",
                $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] /StructParents 0 /Resources << /Font << /F1 6 0 {R} >> >> >>",
                $"<< /Type /StructTreeRoot /K 5 0 {R} >>",
                $"<< /Type /StructElem /S /P /T (Passed) /P 4 0 {R} /Pg 3 0 {R} /K 0 >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            using (var document = NativeDocuments.NativeDocumentFactory.Load(new MemoryStream(file)))
            {
                SetContent(document.Pages[0], Text("/P <</MCID 0>> BDC BT /F1 10 Tf 100 700 Td (AAAA) Tj ET BT /F1 10 Tf 100 600 Td (B) Tj ET EMC"));
                var page = document.Pages[0].GetKeyObject();
                // The page's first item is the marked content of MCID 0; its first child, the
                // "AAAA" run, gives the edge to keep.
                PageItem column = page.GetObjectAt(0);
                var before = column.GetChild(0).GetBounds();
                FontProgramBase font = Subset("Do");

                Step("ApplyColumnFormats", new[] { ("Passed", "Do", keepRight, 0) }, document.GetStructureTree(), page, font);

                // The "B" run after it is dropped, leaving a single run.
                var run = Assert.IsType<ColoredElement>(Assert.Single(column));
                Assert.Same(font, run.TextState().Font);
                Assert.Equal("Do", run.UnicodeText);
                var after = run.GetBounds();
                Assert.Equal(keepRight ? before.GetRight() : before.GetLeft(), keepRight ? after.GetRight() : after.GetLeft(), 6);
                // "Do" differs in width from "AAAA", so the kept edge matching is not a
                // coincidence of equal widths.
                Assert.NotEqual(before.Width, after.Width, 6);
            }
        }

        /// <summary>
        /// Is the invariant culture underneath (the empty name) but reports a chosen Name, so the
        /// UI culture can carry a name with no matching built-in culture.
        /// </summary>
        private class NamedCulture : CultureInfo
        {
            private readonly string name;

            public NamedCulture(string name) : base(string.Empty)
            {
                this.name = name;
            }

            public override string Name => name;
        }

        /// <summary>
        /// Five Span tags titled with looked-up strings own marked contents on one page. The first
        /// owns MCIDs 20 to 24 and the others own 10 to 13, one each, while MCIDs 7, 85, 89, 95, 99
        /// and 104 belong to no tag. With the UI culture named by another looked-up string,
        /// ProcessLocalizedFields must leave only MCIDs 7 and 104 on the page. It must also empty
        /// the last four tags and leave the first with one kid.
        /// </summary>
        [Fact]
        public void TheLanguagesFieldsLeaveThePageAndTheirTagsAndTheOtherLanguagesContentGoes()
        {
            string Element(string title, string kids) => $"<< /Type /StructElem /S /Span /T ({title}) /P 4 0 {R} /Pg 3 0 {R} /K {kids} >>";
            byte[] file = BuildFile(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 >>",
                $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] /StructParents 0 >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 6 0 {R} 7 0 {R} 8 0 {R} 9 0 {R}] >>",
                Element(StringLookup.GetMessage(6502), "[20 21 22 23 24]"),
                Element(StringLookup.GetMessage(25596), "10"),
                Element(StringLookup.GetMessage(25646), "11"),
                Element(StringLookup.GetMessage(26004), "12"),
                Element(StringLookup.GetMessage(26054), "13"));
            // The thread's UI culture is kept here and put back in finally, since it outlives this
            // test on the same thread.
            CultureInfo language = Thread.CurrentThread.CurrentUICulture;
            using (var document = NativeDocuments.NativeDocumentFactory.Load(new MemoryStream(file)))
            {
                SetContent(document.Pages[0], string.Concat(new[] { 7, 10, 11, 12, 13, 85, 89, 95, 99, 104 }.Select(mcid => $"/Span <</MCID {mcid}>> BDC EMC ")));
                var page = document.Pages[0].GetKeyObject();
                Thread.CurrentThread.CurrentUICulture = new NamedCulture(StringLookup.GetMessage(25588));
                try
                {
                    Step("ProcessLocalizedFields", document.GetStructureTree(), page, true);
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = language;
                }

                Assert.Equal(new int?[] { 7, 104 }, page.GetObject().OfType<PageItem>().Select(item => item.MCID));
                var kids = document.GetStructureTree().Kids.OfType<StructureElement>().ToList();
                Assert.All(kids.Skip(1), tag => Assert.Equal(0, tag.Kids.Count));
                Assert.Equal(1, kids[0].Kids.Count);
            }
        }

        [Fact]
        public void TheOutlineJumpsToTheReportsHeadingsOnTheFirstPage()
        {
            using (var document = PdfDocuments.PdfDocument.OpenStream(new MemoryStream(Properties.Resources.WELRENIX_report_PDF_UA_2023)))
            {
                var native = document.GetNativeHandle();
                // The outline is built on the native handle of the packaged report and then read
                // back from that same handle.
                Step("BuildReportOutline", native, true);

                // The single top entry is the H1 title with its outline prefix; its three children
                // are the H2 headings in order, the last with no sibling.
                var top = native.Outlines.First;
                Assert.Equal(Properties.Resources.Template_H1_WELRENIX_Test_Report_Outline_Prefix + Properties.Resources.Template_H1_WELRENIX_Test_Report, top.Title);
                var headings = new[] { top.First, top.First.Next, top.First.Next.Next };
                Assert.Equal(new[] { Properties.Resources.Template_H2_Document, Properties.Resources.Template_H2_Result, Properties.Resources.Template_H2_About_WELRENIX }, headings.Select(item => item.Title));
                Assert.Null(headings[2].Next);
                // The first heading's action is a go-to whose destination array names the first
                // page at index 0 and holds 767.67257 at index 3.
                var destination = (WidthArray)((GoToAction)headings[0].Action).GetDestination();
                Assert.Same(native.Pages[0].GetDictionary(), destination.GetDictionary(0));
                Assert.Equal(767.67257, destination.Get(3).AsNumber().ToDouble(), 5);
            }
        }
    }
}
