/*
 * Tests how content streams become page elements: Ops swaps each operator token for the name
 * ContentProcessor registers, and Run interprets the result with ElementTreeBuilder over a
 * resource set holding font F1 and image Im1. The assertions then read the resulting
 * RenderContext: which element types appear, their bounds after the current transformation, the
 * paint state they carry, how marked-content ids map to items, and which malformed or misplaced
 * operators raise OperatorException. Two tests drive ContentProcessor directly, with operations
 * from GraphicsWriter or hand-built lists, to cover the writer and compatibility sections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ArrayTypes;
using Chunking;
using Colors;
using ContentOperations;
using ContentStream.Operators;
using ContentStreamReading;
using ContentStreams;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using ElementChildren;
using ErrorKinds;
using ImageElements;
using KeyModels;
using OperatorErrors;
using OperatorDispatch;
using PageItems;
using PathElements;
using PdfStreams;
using RenderContexts;
using ResourceKeys;
using ResourceModels;
using TextElements;
using Xunit;

namespace WELRENIX.Tests.Content
{
    public class ContentInterpreterTests
    {
        // The operator names ContentProcessor registers are hidden strings: a stream is written
        // with what GetMessage gives for each handler's key.
        private static readonly Dictionary<string, int> Keys = new Dictionary<string, int>
        {
            ["BDC"] = 89230, ["BI"] = 89240, ["BMC"] = 89248, ["BT"] = 89258, ["BX"] = 89266, ["cm"] = 89274, ["cs"] = 63630, ["sc"] = 89396,
            ["Do"] = 89290, ["EI"] = 89298, ["EMC"] = 89306, ["ET"] = 89316, ["EX"] = 89324, ["f"] = 64616, ["gs"] = 89340,
            ["ID"] = 7186, ["l"] = 83378, ["m"] = 83384, ["n"] = 77322, ["q"] = 83402, ["Q"] = 67894,
            ["re"] = 89356, ["rg"] = 89372, ["T*"] = 89432, ["Td"] = 89448, ["Tf"] = 89456, ["Tj"] = 89464,
            ["TJ"] = 89472, ["TL"] = 89480, ["Tm"] = 89488, ["W"] = 70000, ["w"] = 83426, ["h"] = 83354,
        };

        /// <summary>
        /// Splits on single spaces and replaces only tokens that are keys of Keys, leaving
        /// operands, names and strings as written; a string literal that equals a key, such as
        /// "(f)" split off alone, would not match, since its parentheses stay attached.
        /// </summary>
        private static string Ops(string content) => string.Join(" ", content.Split(' ').Select(token => Keys.TryGetValue(token, out int key) ? StringLookup.GetMessage(key) : token));

        /// <summary>
        /// The 3 passed to Interpret becomes the context's StructParents, which the first test
        /// checks; resources default to the set built by Resources.
        /// </summary>
        private static RenderContext Run(string content, DictionaryObject resources = null)
        {
            return ElementTreeBuilder.Interpret(new MemoryStream(Encoding.ASCII.GetBytes(Ops(content))), new ResourceDictionary(resources ?? Resources()), 3);
        }

        /// <summary>
        /// Font F1 covers only codes 65 and 66 with widths 500 and 600 per thousand, and image Im1
        /// is a 1 by 1 stream with a one-byte buffer.
        /// </summary>
        private static DictionaryObject Resources()
        {
            var font = new DictionaryObject();
            font.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Get("Type1")));
            font.Add(CMapOperator.BaseFont, new NameObject(CMapOperator.Get("Test")));
            font.Add(CMapOperator.FirstChar, new PdfInteger(65));
            font.Add(CMapOperator.LastChar, new PdfInteger(66));
            font.Add(CMapOperator.Get("Encoding"), new NameObject(CMapOperator.WinAnsiEncoding));
            // At 12 points these widths advance 6 for "A" and 7.2 for "B".
            font.Add(CMapOperator.Widths, new WidthArray { new PdfInteger(500), new PdfInteger(600) });
            var descriptor = new DictionaryObject();
            descriptor.Add(CMapOperator.Get("FontBBox"), new WidthArray { new PdfInteger(0), new PdfInteger(-200), new PdfInteger(1000), new PdfInteger(800) });
            // Ascent 800 and descent -200 put glyph boxes from 0.2 below to 0.8 above the baseline
            // in font size units: at 12 points and baseline 700 that is 697.6 to 709.6.
            descriptor.Add(CMapOperator.Get("Ascent"), new PdfInteger(800));
            descriptor.Add(CMapOperator.Get("Descent"), new PdfInteger(-200));
            font.Add(CMapOperator.FontDescriptor, descriptor);
            var fonts = new DictionaryObject();
            fonts.Add(CMapOperator.Get("F1"), font);
            var image = new DictionaryObject();
            image.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Image));
            image.Add(CMapOperator.Width, new PdfInteger(1));
            image.Add(CMapOperator.Height, new PdfInteger(1));
            var xObjects = new DictionaryObject();
            xObjects.Add(CMapOperator.Get("Im1"), new PdfStream(image, new ChunkedBuffer(1), null));
            var resources = new DictionaryObject();
            resources.Add(CMapOperator.Font, fonts);
            resources.Add(CMapOperator.XObject, xObjects);
            return resources;
        }

        /// <summary>
        /// Rounds to six decimals so floating error from matrix products does not fail the
        /// comparison; the expected order is left, bottom, right, top.
        /// </summary>
        private static void AssertBounds(double left, double bottom, double right, double top, Rectangle2 bounds)
        {
            Assert.Equal(new[] { left, bottom, right, top }, new[] { bounds.GetLeft(), bounds.GetBottom(), bounds.GetRight(), bounds.GetTop() }.Select(value => Math.Round(value, 6)));
        }

        [Fact]
        public void PageContentBecomesElementsUnderMarkedContent()
        {
            // Marked content with MCID 0 wraps the text, then a blue rectangle is filled, then the
            // unit image is drawn under a scaling matrix inside q and Q.
            RenderContext page = Run("/P <</MCID 0>> BDC BT /F1 12 Tf 100 700 Td (AB) Tj ET EMC 0 0 1 rg 10 20 30 40 re f q 50 0 0 25 200 300 cm /Im1 Do Q");

            ElementChild[] top = page.GetObject().ToArray();
            Assert.Equal(3, top.Length);
            PageItem marked = Assert.IsType<PageItem>(top[0]);
            // MCID 0 resolves to the marked item itself.
            Assert.Same(marked, page.GetObjectAt(0));
            Assert.Equal(3, page.StructParents);
            ColoredElement text = Assert.IsType<ColoredElement>(Assert.Single(marked));
            Assert.Equal("AB", text.UnicodeText);
            Assert.Equal(12d, text.TextState().FontSize);
            // Glyph "B" starts after "A": 100 + 12 × 0.5 = 106, and ends at 106 + 12 × 0.6 =
            // 113.2.
            AssertBounds(106, 697.6, 113.2, 709.6, text.GetGlyphBounds()[1]);
            AssertBounds(100, 697.6, 113.2, 709.6, text.GetBounds());
            PathElement path = Assert.IsType<PathElement>(top[1]);
            Assert.Equal(new[] { 0d, 0d, 1d }, path.Paint.FillColor.GetComponents());
            AssertBounds(10, 20, 40, 60, path.GetBounds());
            ImageElement image = Assert.IsType<ImageElement>(top[2]);
            Assert.Equal(1, image.Image.Width);
            // The image's unit square is mapped by cm 50 0 0 25 200 300 to x 200 to 250 and y 300
            // to 325.
            AssertBounds(200, 300, 250, 325, image.GetBounds());
            // Only MCID 0 was used, so id 1 finds nothing.
            Assert.Null(page.GetObjectAt(1));
        }

        [Fact]
        public void WrittenOperationsRunThroughTheInterpreter()
        {
            // The writer's method names need not name the operator it writes: ClipPathEvenOdd
            // writes the key of F.
            var writer = new GraphicsWriter();
            // Scales by 2 and moves by 10, so the 0 to 5 rectangle lands at 10 to 20 on both axes.
            writer.Transform(new Geometry.Matrix(2, 0, 0, 2, 10, 10));
            writer.SetFillRgb(new RgbColor(1, 0, 0));
            writer.AppendRectangle(new Rectangle2(0, 0, 5, 5));
            writer.ClipPathEvenOdd();
            var builder = new ElementTreeBuilder(new ResourceDictionary(null), null);

            // Feeds the writer's recorded operations through the shared processor into the
            // builder; the single red path shows the last operation painted the rectangle.
            ContentProcessor.GetInstance().Process(writer.Sink(), builder);

            PathElement path = Assert.IsType<PathElement>(Assert.Single(builder.Context.GetObject()));
            Assert.Equal(new[] { 1d, 0d, 0d }, path.Paint.FillColor.GetComponents());
            AssertBounds(10, 10, 20, 20, path.GetBounds());
        }

        /// <summary>
        /// Each row breaks one operator's operands: too few for m, a name among its numbers, a name
        /// after Tj's string, three numbers for re, no property operand for BDC, and a number where
        /// BDC's properties belong.
        /// </summary>
        [Theory]
        [InlineData("1 m")]
        [InlineData("/A 2 m")]
        [InlineData("BT (A) /F1 Tj ET")]
        [InlineData("1 2 3 re")]
        [InlineData("/A BDC")]
        [InlineData("/A 1 BDC")]
        public void OperandsOfTheWrongCountOrKindAreRejected(string content)
        {
            Assert.Throws<OperatorException>(() => Run(content));
        }

        /// <summary>
        /// Each row puts an operator where the interpreter's state forbids it: path construction
        /// inside text, text showing outside BT and ET, cm during a path, a fill with no path,
        /// nested BT, and W followed by BT instead of a path-ending operator.
        /// </summary>
        [Theory]
        [InlineData("BT 0 0 m ET")]
        [InlineData("BT /F1 12 Tf ET (A) Tj")]
        [InlineData("0 0 m 1 0 0 1 0 0 cm")]
        [InlineData("f")]
        [InlineData("BT BT ET ET")]
        [InlineData("0 0 m W BT")]
        public void OperatorsOutOfPlaceAreRejected(string content)
        {
            Assert.Throws<OperatorException>(() => Run(content));
        }

        [Fact]
        public void SavedStatesNestAndRestore()
        {
            // The inner q sets a translation and width 5 that the inner Q drops; the first
            // rectangle is drawn under scale 2 alone with the default width 1 (0 to 20), and after
            // the outer Q the second one is unscaled (0 to 10).
            RenderContext page = Run("q 2 0 0 2 0 0 cm q 1 0 0 1 5 5 cm 5 w Q 0 0 10 10 re f Q 0 0 10 10 re f");

            PathElement[] paths = page.GetObject().Cast<PathElement>().ToArray();
            AssertBounds(0, 0, 20, 20, paths[0].GetBounds());
            Assert.Equal(1d, paths[0].Paint.LineWidth);
            AssertBounds(0, 0, 10, 10, paths[1].GetBounds());
            // An unmatched Q throws InvalidOperationException rather than OperatorException.
            Assert.Throws<InvalidOperationException>(() => Run("q Q Q"));
        }

        [Fact]
        public void GraphicsStateDictionarySetsOnlyItsEntries()
        {
            // The state dictionary sets line width 3, fill alpha 0.5 and a dash of lengths 2 and 1
            // with phase 0, and nothing for stroke alpha.
            var state = new DictionaryObject();
            state.Add(CMapOperator.LW, new PdfInteger(3));
            state.Add(CMapOperator.ca, new Asn1Values.RealValue(0.5));
            state.Add(CMapOperator.D, new WidthArray { new WidthArray { new PdfInteger(2), new PdfInteger(1) }, new PdfInteger(0) });
            var states = new DictionaryObject();
            states.Add(CMapOperator.Get("GS1"), state);
            DictionaryObject resources = Resources();
            resources.Add(CMapOperator.ExtGState, states);

            // The gs after 0.25 w overrides the width with 3, while stroke alpha, absent from the
            // dictionary, keeps its default of 1.
            RenderContext page = Run("0.25 w /GS1 gs 0 0 1 1 re f", resources);

            PathElement path = Assert.IsType<PathElement>(Assert.Single(page.GetObject()));
            Assert.Equal(3d, path.Paint.LineWidth);
            Assert.Equal(0.5d, path.Paint.FillAlpha);
            Assert.Equal(1d, path.Paint.StrokeAlpha);
            Assert.Equal(new[] { 2d, 1d }, path.Paint.DashLengths);
        }

        [Fact]
        public void TextPositionFollowsTheLineMatrixAndAdjustments()
        {
            // Tm scales by 2 at 50,50, so a 10-point "A" is 10 wide, spanning y 46 to 66; Td 0 -10
            // moves down 20 for "B" (12 wide, 26 to 46); T* moves down 2 × 12 = 24; in the TJ the
            // -1000 adds 1000/1000 × 10 × 2 = 20 after "A", so "B" starts at 60 + 20 = 80.
            RenderContext page = Run("BT /F1 10 Tf 12 TL 2 0 0 2 50 50 Tm (A) Tj 0 -10 Td (B) Tj T* [(A) -1000 (B)] TJ ET");

            ColoredElement[] runs = page.GetObject().Cast<ColoredElement>().ToArray();
            Assert.Equal(4, runs.Length);
            AssertBounds(50, 46, 60, 66, runs[0].GetBounds());
            AssertBounds(50, 26, 62, 46, runs[1].GetBounds());
            AssertBounds(50, 2, 60, 22, runs[2].GetBounds());
            AssertBounds(80, 2, 92, 22, runs[3].GetBounds());
        }

        [Fact]
        public void FormContentIsReadUnderItsOwnContext()
        {
            // The form's own content marks its rectangle with MCID 4.
            byte[] content = Encoding.ASCII.GetBytes(Ops("/P <</MCID 4>> BDC 0 0 10 10 re f EMC"));
            var buffer = new ChunkedBuffer(content.Length);
            ChunkedBuffer.CopyFromArray(content, 0, buffer, 0, content.Length);
            var form = new DictionaryObject();
            form.Add(CMapOperator.Subtype, new NameObject(CMapOperator.Form));
            // The form matrix translates by 5 before the page's scaling applies.
            form.Add(CMapOperator.Matrix, new WidthArray { new PdfInteger(1), new PdfInteger(0), new PdfInteger(0), new PdfInteger(1), new PdfInteger(5), new PdfInteger(5) });
            form.Add(CMapOperator.StructParents, new PdfInteger(7));
            DictionaryObject resources = Resources();
            resources.LookupDictionary(CMapOperator.XObject).Add(CMapOperator.Get("Fm1"), new PdfStream(form, buffer, null));

            // The form rectangle 0 to 10 is moved to 5 to 15 by its matrix and scaled by 2 to 10
            // to 30; after Q the last rectangle is drawn untransformed.
            RenderContext page = Run("q 2 0 0 2 0 0 cm /Fm1 Do Q 0 0 1 1 re f", resources);

            ElementChild drawn = page.GetObject().First();
            Assert.True(drawn.IsContentItem() && drawn.AsContentItem().IsFormXObject());
            RenderContext formContent = drawn.AsContentItem().GetFormXObject().GetKeyObject();
            Assert.Equal(7, formContent.StructParents);
            // MCID 4 belongs to the form's context, with StructParents 7, not to the page's.
            Assert.Null(page.GetObjectAt(4));
            PathElement path = Assert.IsType<PathElement>(Assert.Single(formContent.GetObjectAt(4)));
            AssertBounds(10, 10, 30, 30, path.GetBounds());
            AssertBounds(0, 0, 1, 1, page.GetObject().Last().GetBounds());
        }

        [Fact]
        public void SeparationSpacesStartAtFullTintAndTakeOneComponent()
        {
            // A Separation array of name, colorant, alternate DeviceCMYK and an empty dictionary
            // as tint transform.
            var separation = new WidthArray { new NameObject(CMapOperator.Separation), new NameObject(CMapOperator.Get("Spot")), new NameObject(CMapOperator.DeviceCMYK), new DictionaryObject() };
            var colorSpaces = new DictionaryObject();
            colorSpaces.Add(CMapOperator.Get("CS1"), separation);
            DictionaryObject resources = Resources();
            resources.Add(CMapOperator.ColorSpace, colorSpaces);

            // Selecting the space with cs sets the fill to full tint 1 before any sc, and 0.25 sc
            // then sets a single component.
            RenderContext page = Run("/CS1 cs 0 0 1 1 re f 0.25 sc 0 0 1 1 re f", resources);

            PathElement[] paths = page.GetObject().Cast<PathElement>().ToArray();
            Assert.Equal(new[] { 1d }, paths[0].Paint.FillColor.GetComponents());
            Assert.Equal(new[] { 0.25d }, paths[1].Paint.FillColor.GetComponents());
            Assert.True(paths[1].Paint.FillColor.ColorSpace.IsScalar());
            // Two components for a one-component space fail; Assert.Throws matches the exact type,
            // so the call must throw System.Exception itself.
            Assert.Throws<Exception>(() => Run("/CS1 cs 0.1 0.2 sc", resources));
        }

        [Fact]
        public void ClipAppliesFromThePathThatSetsIt()
        {
            // W marks the rectangle as clip and n ends the path without painting, so only the
            // later fill is an element, clipped to 0 to 50.
            RenderContext page = Run("0 0 50 50 re W n 10 10 100 100 re f");

            PathElement path = Assert.IsType<PathElement>(Assert.Single(page.GetObject()));
            AssertBounds(0, 0, 50, 50, path.Clip.GetBounds());
            // The fill spans 10 to 110 but only 10 to 50 lies inside the clip.
            AssertBounds(10, 10, 50, 50, path.GetVisibleBounds());
        }

        [Fact]
        public void InlineImageDataIsReadUpToItsEnd()
        {
            // Two one-byte gray pixels follow ID after one separating space; the data byte "E"
            // must not be taken for the start of EI, and cm 4 0 0 2 10 10 maps the image to 10 to
            // 14 by 10 to 12.
            string content = Ops("q 4 0 0 2 10 10 cm BI /W 2 /H 1 /BPC 8 /CS /G ID") + " \u0001E\nEI " + Ops("Q");

            // Null resources suffice because the inline image carries its own entries, and the
            // abbreviated space name G is read as DeviceGray.
            RenderContext page = ElementTreeBuilder.Interpret(new MemoryStream(Encoding.ASCII.GetBytes(content)), new ResourceDictionary(null), null);

            ImageElement image = Assert.IsType<ImageElement>(Assert.Single(page.GetObject()));
            Assert.Equal(2, image.Image.Width);
            Assert.Equal(CMapOperator.DeviceGray, image.Image.ColorSpace.AsName().Symbol);
            Assert.Equal(2, image.Image.Stream.GetDecodedData().Length);
            AssertBounds(10, 10, 14, 12, image.GetBounds());
        }

        [Fact]
        public void UnknownOperatorsPassOnlyInsideCompatibilitySections()
        {
            // Between BX and EX the unknown operator xyz and its operand are passed over without
            // error; the same operator outside such a section throws OperatorException.
            var inside = new App.Collections.ItemList();
            inside.Add(new ContentOperation(StringLookup.GetMessage(Keys["BX"])));
            inside.Add(new ContentOperation("xyz", new PdfInteger(1)));
            inside.Add(new ContentOperation(StringLookup.GetMessage(Keys["EX"])));
            ContentProcessor.GetInstance().Process(inside, new ElementTreeBuilder(new ResourceDictionary(null), null));

            var outside = new App.Collections.ItemList();
            outside.Add(new ContentOperation("xyz"));
            Assert.Throws<OperatorException>(() => ContentProcessor.GetInstance().Process(outside, new ElementTreeBuilder(new ResourceDictionary(null), null)));
            // The reader alone rejects the bare token; ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => ContentStreamReader.ReadOperations(new MemoryStream(Encoding.ASCII.GetBytes("xyz"))));
        }
    }
}
