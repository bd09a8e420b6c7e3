using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ArrayTypes;
using Chunking;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using ErrorKinds;
using ErrorLevels;
using KeyModels;
using KeyTypes;
using PdfAccessibilityChecks;
using PdfStreams;
using RasterizerFactories;
using ResourceKeys;
using Wcag2ContrastMinimum;
using Xunit;
using ICheck = NodeTraversal.ICheck;

namespace WELRENIX.Tests.Wcag
{
    public class WcagCheckTests
    {
        /// <summary>
        /// A US Letter page showing "AB" at (72, 700) in the given gray, size and rendering mode.
        /// The operator names are the hidden strings the content reader compares with.
        /// </summary>
        private static Documents.IDocument Page(double gray, int size, int mode = 0, int rotate = 0)
        {
            var document = PdfDocuments.PdfDocument.CreateEmpty();
            document.GetNativeHandle().Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 612, 792)));
            string bt = StringLookup.GetMessage(89258), et = StringLookup.GetMessage(89316), tf = StringLookup.GetMessage(89456);
            string td = StringLookup.GetMessage(89448), tj = StringLookup.GetMessage(89464), g = StringLookup.GetMessage(65658), tr = StringLookup.GetMessage(89496);
            byte[] content = Encoding.ASCII.GetBytes($"{bt} {gray} {g} {mode} {tr} /F1 {size} {tf} 72 700 {td} (AB) {tj} {et}");
            var data = new ChunkedBuffer(content.Length);
            ChunkedBuffer.CopyFromArray(content, 0, data, 0, content.Length);
            var page = document.GetNativeHandle().Pages[0].GetDictionary();
            page.Set(CMapOperator.Contents, new PdfStream(new DictionaryObject(), data, null));
            var font = new DictionaryObject();
            font.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Get("Type1")));
            font.Add(CMapOperator.BaseFont, new NameObject(CMapOperator.Get("Test")));
            font.Add(CMapOperator.FirstChar, new PdfInteger(65));
            font.Add(CMapOperator.LastChar, new PdfInteger(66));
            font.Add(CMapOperator.Get("Encoding"), new NameObject(CMapOperator.WinAnsiEncoding));
            font.Add(CMapOperator.Widths, new WidthArray { new PdfInteger(600), new PdfInteger(600) });
            var descriptor = new DictionaryObject();
            descriptor.Add(CMapOperator.Get("FontBBox"), new WidthArray { new PdfInteger(0), new PdfInteger(-200), new PdfInteger(1000), new PdfInteger(800) });
            font.Add(CMapOperator.FontDescriptor, descriptor);
            var fonts = new DictionaryObject();
            fonts.Add(CMapOperator.Get("F1"), font);
            var resources = new DictionaryObject();
            resources.Add(CMapOperator.Font, fonts);
            page.Set(CMapOperator.Resources, resources);
            page.Set(CMapOperator.Rotate, new PdfInteger(rotate));
            return document;
        }

        /// <summary>
        /// The same page in plain PDF syntax, as the rasterizer reads it.
        /// </summary>
        private static Stream Rendered(int rotate)
        {
            return new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.7\n1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n" +
                "2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Rotate " + rotate + " >>\nendobj\n" +
                "trailer\n<< /Root 1 0 R >>\n%%EOF\n"));
        }

        /// <summary>
        /// The operable and distinguishable sets of the WCAG tree (its root waits on the checks
        /// still out of the build). The new document has no title, metadata or DisplayDocTitle,
        /// so the page-titled checks fail; the renderer reads the document as saved and the
        /// contrast rule passes its black text.
        /// </summary>
        [Fact]
        public void WcagSetsCheckADocumentBuiltInMemory()
        {
            var operable = new Accessibility.Checks.Operable.OperableCheck();
            var distinguishable = new Wcag2DistinguishableRules.Wcag2DistinguishableRuleSet();
            using (var document = Page(0, 12))
            {
                new CheckRunner(new PdfRasterizerFactory()).CheckDocumentAsync(document, operable, CancellationToken.None).Wait();
                new CheckRunner(new PdfRasterizerFactory()).CheckDocumentAsync(document, distinguishable, CancellationToken.None).Wait();
            }

            Assert.Equal((0, 0, 3), (operable.PassedCount, operable.WarnedCount, operable.FailedCount));
            Assert.Equal(CheckSeverity.Fault, operable.Severity);
            Assert.Equal((1, 0, 0), (distinguishable.PassedCount, distinguishable.WarnedCount, distinguishable.FailedCount));
            Assert.Empty(distinguishable.Terminations);
        }

        /// <summary>
        /// The WCAG root: its four principles add up to its counts, and the terminations of its
        /// checks reach it.
        /// </summary>
        [Fact]
        public void TheWcagRootChecksADocumentBuiltInMemory()
        {
            var root = new ContextChecks.ContextCheckSet();
            using (var document = Page(0, 12))
                new CheckRunner(new PdfRasterizerFactory()).CheckDocumentAsync(document, root, CancellationToken.None).Wait();

            var principles = System.Linq.Enumerable.ToList(root);
            Assert.Equal(4, principles.Count);
            Assert.Equal(System.Linq.Enumerable.Sum(principles, p => p.FailedCount), root.FailedCount);
            Assert.True(root.FailedCount >= 3);
            Assert.NotEmpty(root.Terminations);
        }

        /// <summary>
        /// Text on the blank (white) page: 4.5:1 below 18 pt, 3:1 from 18 pt; gray 0.5 gives about
        /// 4:1. Invisible text is not judged; on a turned page the glyphs are sampled where the
        /// turned page shows them (unturned, they would fall off the bitmap and go unjudged).
        /// </summary>
        [Theory]
        [InlineData(0.0, 12, 0, 0, 1, 0)]
        [InlineData(0.5, 12, 0, 0, 0, 1)]
        [InlineData(0.5, 18, 0, 0, 1, 0)]
        [InlineData(0.9, 24, 0, 0, 0, 1)]
        [InlineData(0.9, 24, 3, 0, 0, 0)]
        [InlineData(0.9, 24, 0, 90, 0, 1)]
        [InlineData(0.9, 24, 0, 270, 0, 1)]
        public void TextNeedsTheContrastItsSizeAsks(double gray, int size, int mode, int rotate, int passed, int failed)
        {
            var rule = new Wcag2ContrastMinimumRule();
            using (var document = Page(gray, size, mode, rotate))
                new CheckRunner(new PdfRasterizerFactory()).CheckDocumentWithRendererAsync(document, Rendered(rotate), rule, CancellationToken.None).Wait();

            Assert.Equal((passed, failed), (rule.PassedCount, rule.FailedCount));
        }

        /// <summary>
        /// Criteria no automatic check covers count nothing, so a run leaves them NotApplicable.
        /// </summary>
        [Theory]
        [InlineData(typeof(Accessibility.Checks.LanguageOfPage.LanguageOfPageCheck))]
        [InlineData(typeof(UseOfColorChecks.UseOfColorCheckSet))]
        [InlineData(typeof(TimeBasedMediaChecks.TimeBasedMediaCheckSet))]
        public void CriteriaWithoutChecksAreNotApplicable(System.Type set)
        {
            var check = (ICheck)System.Activator.CreateInstance(set);
            using (var document = Page(0, 12))
                new CheckRunner(new PdfRasterizerFactory()).CheckDocumentAsync(document, check, CancellationToken.None).Wait();

            Assert.Equal((0, 0, 0), (check.PassedCount, check.WarnedCount, check.FailedCount));
            Assert.Equal(CheckSeverity.NotApplicable, check.Severity);
        }
    }
}
