/*
 * Runs single checks and check sets through CheckRunner over small PDFs, then asserts their pass
 * and fail counts and, in some tests, the issues they raise. Check runs a check over the raw bytes
 * that CheckFrameworkTests.File or TaggedFile builds. CheckContent instead opens a one-page
 * document, replaces its content stream and optional resources, and checks the document object.
 * Keywords, roles and operator names come from StringLookup and are interpolated into the fixture
 * text. Each check keeps its own counts, so every test builds a fresh one.
 */
using System.IO;
using System.Threading;
using Checks.CatalogMetadata;
using Checks.MarkedFlag;
using Checks.Text.Language;
using Chunking;
using DictionaryTypes;
using Document.Names;
using KeyModels;
using PdfStreams;
using NoteTagIdChecks;
using NoteTagUniqueIdChecks;
using PdfAccessibilityChecks;
using PdfDocuments;
using PdfUaNotesChecks;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Checks
{
    public class CheckFamilyTests
    {
        /// <summary>
        /// R follows each object and generation number in the fixtures; True and False fill the {0}
        /// and {1} slots of the MarkInfo cases below.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string True = StringLookup.GetMessage(1493845119 ^ 1493918623);
        private static readonly string False = StringLookup.GetMessage(-794504410 ^ -794430220);

        // The note role the note checks look for, as the program names it.
        private static readonly string Note = StringLookup.GetMessage(-642219878 ^ -642213196);

        /// <summary>
        /// Checks the file as it is; checking a document object saves it first, which marks a
        /// tagged document.
        /// </summary>
        private static void Check(NodeTraversal.ICheck root, byte[] file)
        {
            // Wait blocks until the run ends, so the counts are final when the caller asserts; a
            // fault in the run surfaces here as an AggregateException.
            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, root, CancellationToken.None).Wait();
        }

        [Fact]
        public void NotesNeedAnIdThatNoOtherNoteHas()
        {
            // The first two notes share the ID n1 and the third has none.
            var notes = new NotesCheckSet();
            Check(notes, CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 6 0 {R} 7 0 {R}] >>",
                $"<< /Type /StructElem /S /{Note} /P 4 0 {R} /ID (n1) >>",
                $"<< /Type /StructElem /S /{Note} /P 4 0 {R} /ID (n1) >>",
                $"<< /Type /StructElem /S /{Note} /P 4 0 {R} >>"));

            // First and Last rely on the set yielding the has-ID check first and the uniqueness
            // check last; IsType fails the test if that order changes.
            var hasId = Assert.IsType<NoteTagHasIdCheck>(System.Linq.Enumerable.First(notes));
            var unique = Assert.IsType<NoteTagUniqueIdCheck>(System.Linq.Enumerable.Last(notes));
            // Of the three notes, two have an ID and one lacks it, which gives two passes and one
            // failure.
            Assert.Equal((2, 1), (hasId.PassedCount, hasId.FailedCount));
            // Only the two notes with an ID are counted here: one of the n1 pair passes and the
            // other fails, for two results across three notes.
            Assert.Equal((1, 1), (unique.PassedCount, unique.FailedCount));
        }

        [Theory]
        [InlineData("", 0, 1)]
        [InlineData("/MarkInfo << /Marked {0} >>", 1, 0)]
        [InlineData("/MarkInfo << /Marked {1} >>", 0, 1)]
        public void ATaggedDocumentSaysItIsMarked(string markInfo, int passed, int failed)
        {
            var marked = new MarkedIsTrueCheck();
            // string.Format puts True into {0} and False into {1}; the empty case leaves MarkInfo
            // out, and the check counts that as one failure.
            Check(marked, CheckFrameworkTests.TaggedFile(string.Format(markInfo, True, False)));

            Assert.Equal((passed, failed), (marked.PassedCount, marked.FailedCount));
        }

        private static void CheckContent(NodeTraversal.ICheck check, string content, DictionaryObject resources = null)
        {
            var bytes = System.Text.Encoding.ASCII.GetBytes(content);
            var data = new ChunkedBuffer(bytes.Length);
            ChunkedBuffer.CopyFromArray(bytes, 0, data, 0, bytes.Length);
            using (var document = PdfDocument.OpenStream(new MemoryStream(CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>"))))
            {
                // The dictionary of the only page, so its Contents can be set directly rather than
                // written into the fixture text.
                var page = document.GetNativeHandle().Pages[0].GetDictionary();
                // The content stream gets an empty dictionary and the ASCII bytes copied into the
                // chunked buffer.
                page.Set(CMapOperator.Contents, new PdfStream(new DictionaryObject(), data, null));
                if (resources != null)
                    page.Set(CMapOperator.Get("Resources"), resources);
                // Unlike Check, this runs on the document object, which per Check's summary saves
                // it first.
                new CheckRunner(null).CheckDocumentAsync(document, check, CancellationToken.None).Wait();
            }
        }

        // Operator names the content reader compares with hidden strings.
        private static readonly string Bdc = StringLookup.GetMessage(89230), Bmc = StringLookup.GetMessage(89248), Emc = StringLookup.GetMessage(89306);

        /// <summary>
        /// Font F1 and size 12 go between looked-up operator names, and the string goes in
        /// parentheses; F1 needs Helvetica's resources to resolve.
        /// </summary>
        private static string Text(string text) =>
            $"{StringLookup.GetMessage(89258)} /F1 12 {StringLookup.GetMessage(89456)} ({text}) {StringLookup.GetMessage(89464)} {StringLookup.GetMessage(89316)}";

        /// <summary>
        /// Page resources naming F1, a standard font that is not embedded.
        /// </summary>
        private static DictionaryObject Helvetica()
        {
            // The font dictionary holds only Type, Subtype and BaseFont.
            var font = new DictionaryObject();
            font.Add(CMapOperator.Type, new NameObject(CMapOperator.Get("Font")));
            font.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Get("Type1")));
            font.Add(CMapOperator.BaseFont, new NameObject(CMapOperator.Get("Helvetica")));
            var fonts = new DictionaryObject();
            fonts.Add(CMapOperator.Get("F1"), font);
            var resources = new DictionaryObject();
            resources.Add(CMapOperator.Get("Font"), fonts);
            return resources;
        }

        [Fact]
        public void AFontThatIsNotEmbeddedFailsOnce()
        {
            var embedded = new FontsEmbeddedCheck();
            // Both runs use F1, yet the check records a single failure, so a font counts once
            // however often it is used.
            CheckContent(embedded, Text("A") + " " + Text("B"), Helvetica());

            Assert.Equal((0, 1), (embedded.PassedCount, embedded.FailedCount));
        }

        [Fact]
        public void TheContentSetFailsArtifactsInTaggedContentAndContentThatIsNeither()
        {
            // The artifact tag as the program names it.
            var artifact = StringLookup.GetMessage(51270771 >> 2 ^ 12791754);
            var content = new PdfUaContentChecks.PdfUaContentCheckSet();
            // Tagged P opens, an empty artifact sits inside it, A is shown, and P closes; then B
            // is shown inside an artifact and C outside any marked content.
            CheckContent(content, $"/P <</MCID 0>> {Bdc} /{artifact} {Bmc} {Emc} {Text("A")} {Emc} /{artifact} {Bmc} {Text("B")} {Emc} {Text("C")}", Helvetica());

            var artifactInTagged = System.Linq.Enumerable.OfType<global::Checks.ArtifactTagging.ArtifactInTaggedContentCheck>(content);
            var taggedOrArtifacted = System.Linq.Enumerable.OfType<App.Checks.Artifacts.ContentTaggedOrArtifactedCheck>(content);
            // The empty artifact inside P fails and the artifact around B passes.
            Assert.Equal((1, 1), (Assert.Single(artifactInTagged).PassedCount, Assert.Single(artifactInTagged).FailedCount));
            // A is tagged and B is artifacted, so both pass; C is neither and fails.
            Assert.Equal((2, 1), (Assert.Single(taggedOrArtifacted).PassedCount, Assert.Single(taggedOrArtifacted).FailedCount));
        }

        [Fact]
        public void AFigureNeedsALayoutBoundingBox()
        {
            // The figure role as the program names it.
            var figure = StringLookup.GetMessage(136517628 ^ 136515206);
            var figures = new PdfUaFigureChecks.FigureCheckSet();
            // The first figure has a Layout BBox, the second has nothing, and the third has
            // ActualText but no BBox; the set's totals across all three come to one pass and one
            // failure.
            Check(figures, CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 6 0 {R} 7 0 {R}] >>",
                $"<< /Type /StructElem /S /{figure} /P 4 0 {R} /A << /O /Layout /BBox [0 0 10 10] >> >>",
                $"<< /Type /StructElem /S /{figure} /P 4 0 {R} >>",
                $"<< /Type /StructElem /S /{figure} /P 4 0 {R} /ActualText (x) >>"));

            Assert.Equal((1, 1), (figures.PassedCount, figures.FailedCount));
        }

        [Fact]
        public void TextNeedsALanguageFromItsMarkedContentWhenTheDocumentHasNone()
        {
            var language = new TextLanguageCheck();
            // With no document language, A takes en from its Span and passes, while B has none and
            // fails with code 0.
            CheckContent(language, $"/Span <</Lang (en)>> {Bdc} {Text("A")} {Emc} {Text("B")}", Helvetica());

            Assert.Equal((1, 1), (language.PassedCount, language.FailedCount));
            Assert.Equal(0, Assert.Single(language.Issues).GetCode());
        }

        [Fact]
        public void ATrapNetAnnotationFailsOnItsPageAndRectangle()
        {
            var trapNet = new App.Checks.TrapNet.TrapNetAnnotsCheck();
            Check(trapNet, CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R} 4 0 {R}] /Count 2 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} /Annots [<< /Subtype /Text /Rect [0 0 10 10] >>] >>",
                $"<< /Type /Page /Parent 2 0 {R} /Annots [<< /Subtype /TrapNet /Rect [10 20 30 40] >>] >>"));

            // The Text annotation on the first page passes; the TrapNet annotation on the second
            // fails.
            Assert.Equal((1, 1), (trapNet.PassedCount, trapNet.FailedCount));
            var issue = Assert.Single(trapNet.Issues);
            Assert.Equal(1, issue.GetCode());
            // The issue carries the annotation's Rect in left, bottom, right, top order.
            Assert.Equal((10.0, 20.0, 30.0, 40.0), (issue.GetRectangle().GetLeft(), issue.GetRectangle().GetBottom(), issue.GetRectangle().GetRight(), issue.GetRectangle().GetTop()));
        }

        [Theory]
        [InlineData("", 0, 2)]
        [InlineData("/Lang (de)", 2, 0)]
        public void OutlineItemsTakeTheDocumentLanguage(string lang, int passed, int failed)
        {
            var outline = new OutlineChecks.OutlineItemLanguageCheck();
            Check(outline, CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /Outlines 4 0 {R} {lang} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /Outlines /First 5 0 {R} /Last 6 0 {R} >>",
                $"<< /Title (a) /Parent 4 0 {R} /Next 6 0 {R} >>",
                $"<< /Title (b) /Parent 4 0 {R} /Prev 5 0 {R} >>"));

            // Each of the two items is counted: both fail without a catalog Lang, and both pass
            // with /Lang (de).
            Assert.Equal((passed, failed), (outline.PassedCount, outline.FailedCount));
        }

        [Theory]
        [InlineData("/Tabs /S", 1, 0)]
        [InlineData("/Tabs /R", 0, 1)]
        [InlineData("", 0, 1)]
        public void APageWithAnnotationsNeedsStructureTabOrder(string tabs, int passed, int failed)
        {
            var tabOrder = new AnnotationChecks.PagesWithAnnotsTabOrderCheck();
            Check(tabOrder, CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R} 4 0 {R}] /Count 2 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} {tabs} /Annots [<< /Subtype /Text /Rect [0 0 10 10] >>] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>"));

            // Only the first page has annotations, so the second page adds no count; S passes,
            // while R or a missing Tabs fails.
            Assert.Equal((passed, failed), (tabOrder.PassedCount, tabOrder.FailedCount));
        }

        [Fact]
        public void ACatalogWithoutMetadataFails()
        {
            var metadata = new MetadataInCatalogCheck();
            // TaggedFile with no arguments writes a catalog without Metadata; only the failure is
            // asserted.
            Check(metadata, CheckFrameworkTests.TaggedFile());

            Assert.Equal(1, metadata.FailedCount);
        }
    }
}
