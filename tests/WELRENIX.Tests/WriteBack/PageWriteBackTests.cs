/*
 * Checks that element trees interpreted from page and form content are written back so that
 * interpreting the output again yields the same elements, bounds, clips, fonts, colours and
 * resources. Content is typed with readable operator names and passed through Ops, which swaps
 * each name for the looked-up operator string the interpreter compares against. Three tests
 * round-trip in memory through PageContentWriter.Write or WriteForms and
 * ElementTreeBuilder.Interpret. Two tests open a built file with PdfDocument, change or close it,
 * and save it. They then read the saved bytes with DocumentSavingTests.Reader to inspect the page
 * dictionaries and interpret their contents again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ArrayTypes;
using CacheStores;
using Chunking;
using ContentStream.Operators;
using ContentStreamReading;
using ContentStreams;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using Elements;
using FormElements;
using ImageElements;
using KeyModels;
using ObjectKinds;
using PageItems;
using PathElements;
using PdfStreams;
using RenderContexts;
using ResourceKeys;
using ResourceModels;
using TextElements;
using WELRENIX.Tests.Reports;
using WELRENIX.Tests.Writing;
using PdfReferences;
using Xunit;

namespace WELRENIX.Tests.WriteBack
{
    public class PageWriteBackTests
    {
        /// <summary>
        /// Placed after the object and generation numbers of every indirect reference in the object
        /// texts built below.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        // The operators are hidden strings the content reader compares with.
        private static readonly Dictionary<string, int> Keys = new Dictionary<string, int>
        {
            ["BDC"] = 89230, ["BT"] = 89258, ["ET"] = 89316, ["EMC"] = 89306, ["Tf"] = 89456, ["Td"] = 89448, ["Tj"] = 89464,
            ["Tc"] = 89440, ["Tz"] = 89520, ["q"] = 83402, ["Q"] = 67894, ["cm"] = 89274, ["re"] = 89356, ["W"] = 70000,
            ["n"] = 77322, ["rg"] = 89372, ["w"] = 83426, ["B"] = 83166, ["Do"] = 89290,
        };

        /// <summary>
        /// Splits on single spaces only, so each operator must stand alone between spaces. A token
        /// not in Keys, such as a number or "&lt;&lt;/MCID", passes through unchanged; in "10 10
        /// Td" only Td is replaced.
        /// </summary>
        private static string Ops(string content) => string.Join(" ", content.Split(' ').Select(token => Keys.TryGetValue(token, out int key) ? StringLookup.GetMessage(key) : token));

        /// <summary>
        /// Wraps the bytes in a PdfStream with an empty dictionary unless one is given. All the
        /// data is copied into a buffer of exactly its length, so the stream holds nothing extra.
        /// </summary>
        private static PdfStream Stream(byte[] data, DictionaryObject dictionary = null)
        {
            var buffer = new ChunkedBuffer(data.Length);
            ChunkedBuffer.CopyFromArray(data, 0, buffer, 0, data.Length);
            return new PdfStream(dictionary ?? new DictionaryObject(), buffer, null);
        }

        /// <summary>
        /// Copies the whole buffer, from offset 0 to its Length, into an array so byte sequences
        /// can be compared with Assert.Equal.
        /// </summary>
        private static byte[] Bytes(ChunkedBuffer buffer) => StreamFilters.ArrayCodec.ToArray(buffer, 0L, buffer.Length);

        [Fact]
        public void AReportColumnsNewTextIsSavedOnItsPageAndTheUnchangedPageAsItWasRead()
        {
            // Seven objects: the catalog, a page tree with two kids and an inherited F1 font, a
            // page with StructParents 0, the structure root, and a P element titled Passed whose K
            // 0 is a marked-content ID on the first page. The last two are the Helvetica font and
            // a second page with no resources of its own.
            byte[] file = Document.PdfDocumentTests.BuildFile(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R} 7 0 {R}] /Count 2 /Resources << /Font << /F1 6 0 {R} >> >> >>",
                $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] /StructParents 0 >>",
                $"<< /Type /StructTreeRoot /K 5 0 {R} >>",
                $"<< /Type /StructElem /S /P /T (Passed) /P 4 0 {R} /Pg 3 0 {R} /K 0 >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] >>");
            // Kept so the second page's saved stream can be compared with it byte for byte.
            byte[] other = Encoding.ASCII.GetBytes(Ops("q 1 0 0 1 5 5 cm BT /F1 12 Tf 10 10 Td (Other) Tj ET Q"));
            var saved = new MemoryStream();
            FontProgramBase font = ReportRuleTests.Subset("Do");
            ErrorKinds.Rectangle2 expected;
            using (var document = PdfDocuments.PdfDocument.OpenStream(new MemoryStream(file)))
            {
                var native = document.GetNativeHandle();
                // The first page's text is wrapped in marked content with MCID 0, which ties the
                // run to the structure element above.
                native.Pages[0].GetDictionary().Set(CMapOperator.Contents, new PdfReference(null, Stream(Encoding.ASCII.GetBytes(Ops("/P <</MCID 0>> BDC BT /F1 10 Tf 100 700 Td (AAAA) Tj ET EMC")))));
                native.Pages[1].GetDictionary().Set(CMapOperator.Contents, new PdfReference(null, Stream(other)));
                // Interpreting the second page here means it has been read before the save. Even
                // so, its stream must come out as the exact bytes it was given.
                Assert.Equal("Other", ((ColoredElement)document.Pages[1].GetKeyObject().GetObject().First()).UnicodeText);
                var page = (RenderContext)document.Pages[0].GetReference();

                // Bounds are taken after the step and before the save, so the saved run can be
                // compared with where the rewritten text stood in memory.
                ReportRuleTests.Step("ApplyColumnFormats", new[] { ("Passed", "Do", true, 0) }, native.GetStructureTree(), page, font);
                expected = page.GetObjectAt(0).GetChild(0).GetBounds();
                document.Save(saved);
            }

            using (var store = new ObjectCacheStore())
            {
                var reader = new DocumentSavingTests.Reader(store, new MemoryStream(saved.ToArray()));
                WidthArray kids = reader.GetTrailer().GetTrailer().LookupDictionary(CMapOperator.Root).LookupDictionary(CMapOperator.Get("Pages")).LookupArray(CMapOperator.Kids);
                DictionaryObject first = kids.GetDictionary(0);
                // The first page is interpreted with its own Resources dictionary, so the font of
                // the new text must have been written there.
                RenderContext content = ElementTreeBuilder.Interpret(((PdfStream)first.Get(CMapOperator.Contents)).GetDecodedStream(), new ResourceDictionary(first.LookupDictionary(CMapOperator.Resources)), 0);

                PageItem column = content.GetObjectAt(0);
                Assert.Equal("P", column.Tag);
                var run = Assert.IsType<ColoredElement>(Assert.Single(column));
                Assert.Equal("Do", run.UnicodeText);
                // The run must use the font handed to the step, at the size the original text had.
                Assert.Equal(font.BaseFont, run.TextState().Font.BaseFont);
                Assert.Equal(10d, run.TextState().FontSize);
                // Only left, right and bottom are compared, each to three decimal places.
                Assert.Equal(expected.GetLeft(), run.GetBounds().GetLeft(), 3);
                Assert.Equal(expected.GetRight(), run.GetBounds().GetRight(), 3);
                Assert.Equal(expected.GetBottom(), run.GetBounds().GetBottom(), 3);
                // The untouched page keeps its original raw bytes.
                Assert.Equal(other, Bytes(((PdfStream)kids.GetDictionary(1).Get(CMapOperator.Contents)).GetRawData()));
                // The second page gains no Resources dictionary, and the page tree's shared
                // dictionary still names only F1. The new font was therefore not added where the
                // untouched page would inherit it.
                Assert.Null(kids.GetDictionary(1).GetRaw(CMapOperator.Resources));
                Assert.Equal(new[] { "F1" }, kids.GetDictionary(1).LookupDictionary(CMapOperator.Parent).LookupDictionary(CMapOperator.Resources).LookupDictionary(CMapOperator.Font).GetKeys().Select(key => key.Name));
            }
        }

        /// <summary>
        /// Builds resources with font F1 (Type1 Helvetica, WinAnsiEncoding) and two XObjects. Im1
        /// is a 1x1 image over a one-byte buffer, and Fm1 is a form translated by 5,5 that fills
        /// and strokes a 10x10 square. Both streams are handed out so tests can check identity
        /// after a round trip.
        /// </summary>
        private static DictionaryObject Resources(out PdfStream image, out PdfStream form)
        {
            var font = new DictionaryObject();
            font.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Get("Type1")));
            font.Add(CMapOperator.BaseFont, new NameObject(CMapOperator.Get("Helvetica")));
            font.Add(CMapOperator.Get("Encoding"), new NameObject(CMapOperator.WinAnsiEncoding));
            var fonts = new DictionaryObject();
            fonts.Add(CMapOperator.Get("F1"), font);
            var imageDictionary = new DictionaryObject();
            imageDictionary.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Image));
            imageDictionary.Add(CMapOperator.Width, new PdfInteger(1));
            imageDictionary.Add(CMapOperator.Height, new PdfInteger(1));
            image = new PdfStream(imageDictionary, new ChunkedBuffer(1), null);
            var formDictionary = new DictionaryObject();
            formDictionary.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Form));
            formDictionary.Add(CMapOperator.Matrix, new WidthArray { new PdfInteger(1), new PdfInteger(0), new PdfInteger(0), new PdfInteger(1), new PdfInteger(5), new PdfInteger(5) });
            form = Stream(Encoding.ASCII.GetBytes(Ops("0 0 10 10 re B")), formDictionary);
            var xObjects = new DictionaryObject();
            xObjects.Add(CMapOperator.Get("Im1"), new PdfReference(null, image));
            xObjects.Add(CMapOperator.Get("Fm1"), new PdfReference(null, form));
            var resources = new DictionaryObject();
            resources.Add(CMapOperator.Font, fonts);
            resources.Add(CMapOperator.XObject, xObjects);
            return resources;
        }

        /// <summary>
        /// Depth-first pre-order: each child comes before all its descendants, which come before
        /// its next sibling. Two trees of the same shape therefore list their elements in matching
        /// order.
        /// </summary>
        private static IEnumerable<ElementChildren.ElementChild> Flatten(ElementCollection collection) => collection.SelectMany(child => new[] { child }.Concat(child is ElementCollection inner ? Flatten(inner) : Enumerable.Empty<ElementChildren.ElementChild>()));

        /// <summary>
        /// Passes when both are null. Otherwise each edge is rounded to four decimals, and left,
        /// bottom, right and top are compared in that order.
        /// </summary>
        private static void AssertBounds(ErrorKinds.Rectangle2 expected, ErrorKinds.Rectangle2 actual)
        {
            Assert.Equal(expected == null, actual == null);
            if (expected == null)
                return;
            Assert.Equal(new[] { expected.GetLeft(), expected.GetBottom(), expected.GetRight(), expected.GetTop() }.Select(v => System.Math.Round(v, 4)), new[] { actual.GetLeft(), actual.GetBottom(), actual.GetRight(), actual.GetTop() }.Select(v => System.Math.Round(v, 4)));
        }

        /// <summary>
        /// Text with its font, size and spacing where it was shown, marked content with its tag and
        /// MCID, a painted and a clipping path, an image and a form by the names the resources give
        /// them: all read back as they were read, each element between a balanced save and restore.
        /// </summary>
        [Fact]
        public void WrittenContentReadsBackAsTheElementsItWasWrittenFrom()
        {
            DictionaryObject resources = Resources(out PdfStream image, out PdfStream form);
            // Under a 300x300 clip and a scale of 2, a Span with MCID 3 shows AB at size 10,
            // character spacing 2 and scaling 50. Then come a red rectangle of line width 3,
            // filled and stroked, the image in a 20x10 box at 1,1, and the form under no extra
            // matrix.
            string source = "q 0 0 300 300 re W n 2 0 0 2 0 0 cm /Span <</MCID 3>> BDC BT /F1 10 Tf 2 Tc 50 Tz 100 70 Td (AB) Tj ET EMC Q "
                + "1 0 0 rg 3 w 10 10 50 50 re B q 20 0 0 10 1 1 cm /Im1 Do Q /Fm1 Do";
            RenderContext read = ElementTreeBuilder.Interpret(new MemoryStream(Encoding.ASCII.GetBytes(Ops(source))), new ResourceDictionary(resources), 0);

            // The same resources are passed to writing and to reading again, so every name written
            // must resolve in them.
            byte[] written = PageContentWriter.Write(read, resources);
            RenderContext again = ElementTreeBuilder.Interpret(new MemoryStream(written), new ResourceDictionary(resources), 0);

            var before = Flatten(read.GetObject()).ToList();
            var after = Flatten(again.GetObject()).ToList();
            // Same element types in the same flattened order, then matching bounds and, for drawn
            // elements, matching clip bounds.
            Assert.Equal(before.Select(child => child.GetType()), after.Select(child => child.GetType()));
            for (int i = 0; i < before.Count; i++)
            {
                AssertBounds(before[i].GetBounds(), after[i].GetBounds());
                if (before[i] is ElementSource drawn)
                    AssertBounds(drawn.Clip.GetBounds(), ((ElementSource)after[i]).Clip.GetBounds());
            }
            // The fourth top-level object of the re-read tree is expected to be the marked Span.
            PageItem item = again.GetObjectAt(3);
            Assert.Equal("Span", item.Tag);
            var text = (ColoredElement)Assert.Single(item);
            Assert.Equal("AB", text.UnicodeText);
            // Same checks that the font object from the resources is reused rather than replaced
            // by another.
            Assert.Same(resources.LookupDictionary(CMapOperator.Font).Get(CMapOperator.Get("F1")), text.TextState().Font.FontObject());
            // Size, character spacing and horizontal scaling, in that order, must be the values in
            // effect where the text was shown.
            Assert.Equal(new[] { 10d, 2d, 50d }, new[] { text.TextState().FontSize, text.TextState().CharSpacing, text.TextState().HorizontalScaling });
            var path = after.OfType<PathElement>().First();
            // B in the source is read back as a fill-and-stroke path.
            Assert.Equal(Painting.PathPaintMode.FillStroke, path.Paint.Mode);
            Assert.Equal(new[] { 1d, 0d, 0d }, path.Paint.FillColor.GetComponents());
            Assert.Equal(3d, path.Paint.LineWidth);
            Assert.Same(image, Assert.Single(after.OfType<ImageElement>()).Image.Stream);
            Assert.Same(form, Assert.Single(after.OfType<WatermarkPainter>()).Form.Stream);
            // The XObject dictionary still holds only its two names, so drawing the existing image
            // and form added no entries.
            Assert.Equal(new[] { "Im1", "Fm1" }, resources.LookupDictionary(CMapOperator.XObject).GetKeys().Select(key => key.Name));

            // Tracks nesting over the written operators: q adds one and Q takes one away. The
            // count must never drop below zero and must end at zero.
            int depth = 0;
            foreach (var operation in ContentStreamReader.ReadOperations(new MemoryStream(written)))
            {
                depth += operation.GetOperatorName() == StringLookup.GetMessage(Keys["q"]) ? 1 : operation.GetOperatorName() == StringLookup.GetMessage(Keys["Q"]) ? -1 : 0;
                Assert.True(depth >= 0);
            }
            Assert.Equal(0, depth);
        }

        /// <summary>
        /// The report's figure image is added to the resources as an RGB image XObject, once, and
        /// drawn in the box it was placed in.
        /// </summary>
        [Fact]
        public void AFiguresBitmapBecomesAnImageOfTheResourcesDrawnInItsBox()
        {
            // Starts from empty resources and an empty content stream, so any image written must
            // bring its own XObject entry.
            var resources = new DictionaryObject();
            RenderContext page = ElementTreeBuilder.Interpret(new MemoryStream(new byte[0]), new ResourceDictionary(resources), null);
            var bitmap = new Bitmap(2, 1);
            bitmap.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
            bitmap.SetPixel(1, 0, Color.FromArgb(255, 40, 50, 60));
            // Two figures share one bitmap. Only the first is placed, and only its bounds are
            // checked.
            var figure = new ReportElements.ElementSource(page, bitmap);
            figure.Place(new ErrorKinds.Rectangle2(100, 200, 300, 250));
            page.GetObject().Add(figure);
            page.GetObject().Add(new ReportElements.ElementSource(page, bitmap));
            // Adding elements must mark the page as changed.
            Assert.True(page.IsModified);

            // Writes the page, then reads it back under the resources that writing filled in.
            RenderContext again = ElementTreeBuilder.Interpret(new MemoryStream(PageContentWriter.Write(page, resources)), new ResourceDictionary(resources), null);

            var images = again.GetObject().Cast<ImageElement>().ToArray();
            Assert.Equal(2, images.Length);
            AssertBounds(new ErrorKinds.Rectangle2(100, 200, 300, 250), images[0].GetBounds());
            // Both images resolve to one stream, and the XObject dictionary has a single key, so
            // the shared bitmap was stored once.
            Assert.Same(images[0].Image.Stream, images[1].Image.Stream);
            Assert.Single(resources.LookupDictionary(CMapOperator.XObject).GetKeys());
            Assert.Equal(CMapOperator.DeviceRGB, images[0].Image.ColorSpace.AsName().Symbol);
            Assert.Equal(8, images[0].Image.BitsPerComponent);
            // Pixels come out row by row as R, G and B bytes with alpha dropped. The 2x1 bitmap
            // gives six bytes: 10 20 30, then 40 50 60.
            Assert.Equal(new byte[] { 10, 20, 30, 40, 50, 60 }, Bytes(images[0].Image.Stream.GetDecodedData()));
        }

        /// <summary>
        /// Close stamps each page with the watermark form: saved, the page draws the form at a
        /// tenth of full opacity through a graphics state its resources gain with the form.
        /// </summary>
        [Fact]
        public void ClosedPagesAreSavedWithTheWatermarkFormAtATenthOpacity()
        {
            byte[] file = Document.PdfDocumentTests.BuildFile(
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 >>",
                $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] >>");
            var saved = new MemoryStream();
            using (var document = PdfDocuments.PdfDocument.OpenStream(new MemoryStream(file)))
            {
                // Close comes before Save, so the stamped content is what gets written.
                document.Close();
                document.Save(saved);
            }

            using (var store = new ObjectCacheStore())
            {
                var reader = new DocumentSavingTests.Reader(store, new MemoryStream(saved.ToArray()));
                DictionaryObject page = reader.GetTrailer().GetTrailer().LookupDictionary(CMapOperator.Root).LookupDictionary(CMapOperator.Get("Pages")).LookupArray(CMapOperator.Kids).GetDictionary(0);
                DictionaryObject resources = page.LookupDictionary(CMapOperator.Resources);
                RenderContext content = ElementTreeBuilder.Interpret(((PdfStream)page.Get(CMapOperator.Contents)).GetDecodedStream(), new ResourceDictionary(resources), null);

                // The saved content holds one PageItem, and inside it only the watermark.
                var watermark = Assert.IsType<WatermarkPainter>(Assert.Single(Assert.IsType<PageItem>(Assert.Single(content.GetObject()))));
                Assert.Equal(0.1, watermark.GroupState.FillAlpha, 6);
                Assert.Equal(0.1, watermark.GroupState.StrokeAlpha, 6);
                // The form's horizontal scale is checked to five places against 612, the MediaBox
                // width, divided by 969.728.
                Assert.Equal(612 / 969.728, watermark.Transform.A, 5);
                // The form drawn must be the one named Fm1 in the saved page's XObject resources.
                Assert.Same(watermark.Form.Stream, resources.LookupDictionary(CMapOperator.XObject).Get(CMapOperator.Get("Fm1")));
            }
        }

        /// <summary>
        /// A form's text recoloured, as Close's repair does, is written back into the form's
        /// stream in the form's own space, its font added to resources of the form's own: read
        /// again under the same matrix and clip, it stands where it stood.
        /// </summary>
        [Fact]
        public void AChangedFormIsWrittenInItsOwnSpaceWithoutTheClipItWasDrawnIn()
        {
            // Only the font and XObject dictionaries are used here; the Fm1 form is not.
            DictionaryObject resources = Resources(out PdfStream image, out PdfStream unused);
            var formDictionary = new DictionaryObject();
            formDictionary.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Form));
            formDictionary.Add(CMapOperator.Matrix, new WidthArray { new PdfInteger(1), new PdfInteger(0), new PdfInteger(0), new PdfInteger(1), new PdfInteger(5), new PdfInteger(5) });
            // The form clips to a 20x20 square in its own space and shows AB at 1,2 in F1. It has
            // no Resources of its own yet.
            PdfStream form = Stream(Encoding.ASCII.GetBytes(Ops("0 0 20 20 re W n BT /F1 10 Tf 1 2 Td (AB) Tj ET")), formDictionary);
            resources.LookupDictionary(CMapOperator.XObject).Add(CMapOperator.Get("Fm2"), new PdfReference(null, form));
            // The page clips to 100x100 and scales by 2 before drawing Fm2. The text's page bounds
            // therefore combine the page matrix, the form's 5,5 translation and both clips.
            byte[] content = Encoding.ASCII.GetBytes(Ops("q 0 0 100 100 re W n 2 0 0 2 0 0 cm /Fm2 Do Q"));
            RenderContext page = ElementTreeBuilder.Interpret(new MemoryStream(content), new ResourceDictionary(resources), null);
            var text = (ColoredElement)((WatermarkPainter)page.GetObject().Single()).GetKeyObject().GetObject().Single();
            // Only the fill colour changes, while position and clip must survive the rewrite.
            text.SetColourSpace(new ColorChanges.ColorChange(Colors.ColorFactory.FromRGB(0.5, 0.25, 0)));

            // Rewrites changed form streams only. The page bytes in content are interpreted again
            // unchanged, so any difference comes from the form's new stream.
            PageContentWriter.WriteForms(page.GetObject());
            RenderContext again = ElementTreeBuilder.Interpret(new MemoryStream(content), new ResourceDictionary(resources), null);

            var read = (ColoredElement)((WatermarkPainter)again.GetObject().Single()).GetKeyObject().GetObject().Single();
            // The new colour is read from the rewritten form stream.
            Assert.Equal(new[] { 0.5, 0.25, 0 }, read.TextState().FillColor.GetComponents());
            AssertBounds(text.GetBounds(), read.GetBounds());
            AssertBounds(text.Clip.GetBounds(), read.Clip.GetBounds());
            // Two clips remain, the page's and the form's own, so the clip the form was drawn in
            // was not copied into its stream.
            Assert.Equal(2, read.Clip.Clips.Count);
            // F1 now lives in a Resources dictionary on the form itself, as the same font object
            // the text used.
            Assert.Same(text.TextState().Font.FontObject(), form.GetDictionary().LookupDictionary(CMapOperator.Resources).LookupDictionary(CMapOperator.Font).Get(CMapOperator.Get("F1")));
        }
    }
}
