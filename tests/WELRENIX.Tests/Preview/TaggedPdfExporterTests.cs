/*
 * Builds one-page tagged files on disk, runs TaggedPdfExporter over them and checks the HTML it
 * writes: the order of texts, which stray children are dropped, the image saved for a figure, and
 * what a role map and a soft hyphen produce. WriteFile writes the objects, with content operators
 * and structure types replaced by looked-up names, then an xref table and a trailer. WriteTree
 * leaves the page content empty, so elements carry their text as ActualText. Export opens a file
 * and reads back the HTML, and AssertInOrder requires each text to appear after the one before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfDocuments;
using PdfTagExport;
using ResourceKeys;
using SkiaSharp;
using Xunit;

namespace WELRENIX.Tests.Preview
{
    public class TaggedPdfExporterTests
    {
        // File keywords the reader compares with hidden strings: the file is written with what
        // GetMessage gives for each.
        private static readonly string Obj = StringLookup.GetMessage(70834);
        private static readonly string EndObj = StringLookup.GetMessage(70896);
        private static readonly string Stream = StringLookup.GetMessage(70952);
        /// <summary>
        /// Internal so that PreviewWindowTests can build element strings with the same value.
        /// </summary>
        internal static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string Xref = StringLookup.GetMessage(1410085979 ^ 1410146149);
        private static readonly string Trailer = StringLookup.GetMessage(1795043136 ^ 1795097832);
        private static readonly string InUse = StringLookup.GetMessage(-1824035525 ^ -1824111823);
        private static readonly string Free = StringLookup.GetMessage(65565121 ^ 65626065);

        // The content operators the interpreter registers under hidden names.
        private static readonly Dictionary<string, int> Operators = new Dictionary<string, int>
        {
            ["BDC"] = 89230, ["EMC"] = 89306, ["BT"] = 89258, ["ET"] = 89316, ["Tf"] = 89456, ["Td"] = 89448, ["Tj"] = 89464,
        };

        // The standard structure types StructureTreeHelper and the exporter compare with, by the
        // key of the hidden string each compares with.
        private static readonly Dictionary<string, int> Types = new Dictionary<string, int>
        {
            ["Document"] = 6502, ["Caption"] = 5786, ["NonStruct"] = 6680, ["H1"] = 6568, ["P"] = 6714, ["L"] = 6630,
            ["LI"] = 6660, ["Lbl"] = 6636, ["LBody"] = 6646, ["Table"] = 6846, ["TR"] = 6940, ["TH"] = 6896,
            ["TD"] = 6874, ["THead"] = 6904, ["TBody"] = 6860, ["Span"] = 6834, ["Figure"] = 6522, ["Form"] = 6538,
        };

        /// <summary>
        /// A name missing from Types throws KeyNotFoundException; the result carries its own
        /// leading slash, so callers write it straight after /S.
        /// </summary>
        internal static string Type(string name) => "/" + StringLookup.GetMessage(Types[name]);

        /// <summary>
        /// Splits on single spaces and replaces each token found in Operators, so an operator must
        /// stand as its own token; BT /F1 12 Tf keeps /F1 and 12 and replaces BT and Tf.
        /// </summary>
        private static string Ops(string content) => string.Join(" ", content.Split(' ').Select(token => Operators.TryGetValue(token, out int key) ? StringLookup.GetMessage(key) : token));

        /// <summary>
        /// A one-page tagged file: the catalog, the page tree, the page (its content and
        /// annotations as given), the tree root (its role map as given) and then the objects
        /// given, numbered from 6 on. The rasterizer reads the same file through plain
        /// keywords, so a copy of the page tree for it stands in a comment the reader skips.
        /// </summary>
        internal static string WriteFile(string content, string annots, string roleMap, params string[] objects)
        {
            // The stream Length is taken from this byte array, not from the string.
            byte[] page = Encoding.ASCII.GetBytes(Ops(content));
            // The null fourth entry marks where the content stream, object 4, is written from
            // page. annots goes into both the page's Annots and the AcroForm Fields, so a widget
            // given there is also a field.
            var all = new List<string>
            {
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 5 0 {R} /AcroForm << /Fields [{annots}] >> >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} /StructParents 0 /Contents 4 0 {R} /Resources << /Font << /F1 << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >> /Annots [{annots}] >>",
                null,
                $"<< /Type /StructTreeRoot /K 6 0 {R} /RoleMap << {roleMap} >> >>",
            };
            // The given objects follow the tree root, so the first of them is object 6, the one
            // the root's K points to.
            all.AddRange(objects);
            var file = new MemoryStream();
            var offsets = new List<long>();
            void Put(string text) { byte[] b = Encoding.GetEncoding(28591).GetBytes(text); file.Write(b, 0, b.Length); }
            Put("%PDF-1.7\n");
            // This line comes before every recorded offset, so the xref entries still point at the
            // numbered objects.
            Put("%1 0 obj << /Type /Catalog /Pages 2 0 R >> 2 0 obj << /Type /Pages /Kids [3 0 R] /MediaBox [0 0 612 792] >> 3 0 obj << /Type /Page >> /Root 1 0 R\n");
            for (int i = 0; i < all.Count; i++)
            {
                offsets.Add(file.Position);
                if (all[i] == null)
                {
                    // The content bytes go out unchanged between the stream keywords; everything
                    // else passes through Put.
                    Put($"{i + 1} 0 {Obj}\n<< /Length {page.Length} >>\n{Stream}\n");
                    file.Write(page, 0, page.Length);
                    Put($"\nendstream\n{EndObj}\n");
                }
                else
                {
                    Put($"{i + 1} 0 {Obj}\n{all[i]}\n{EndObj}\n");
                }
            }
            long xref = file.Position;
            Put($"{Xref}\n0 {all.Count + 1}\n0000000000 65535 {Free} \n");
            foreach (long offset in offsets)
            {
                Put($"{offset:D10} 00000 {InUse} \n");
            }
            Put($"{Trailer}\n<< /Size {all.Count + 1} /Root 1 0 {R} >>\nstartxref\n{xref}\n%%EOF\n");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        /// <summary>
        /// A file whose tree holds the elements given (from object 6 on, 6 the top element) with
        /// no page content: their texts are actual texts.
        /// </summary>
        private static string WriteTree(string roleMap, params string[] elements) => WriteFile("", "", roleMap, elements);

        /// <summary>
        /// The HTML is read while the document is still open, and the export folder is returned so
        /// that a test can look at the files saved there.
        /// </summary>
        private static (string basePath, string html) Export(string path)
        {
            using (var document = PdfDocument.OpenFile(path))
            {
                var (basePath, fileName) = new TaggedPdfExporter(path, document).Export();
                return (basePath, File.ReadAllText(fileName));
            }
        }

        private static void AssertInOrder(string html, params string[] texts)
        {
            // Each search starts one past the last match, so a text listed twice must occur twice,
            // as year does in the table test; a missing text gives -1, which is never greater than
            // at.
            int at = -1;
            foreach (string text in texts)
            {
                int next = html.IndexOf(text, at + 1, StringComparison.Ordinal);
                Assert.True(next > at, $"'{text}' after index {at} in {html}");
                at = next;
            }
        }

        [Fact]
        public void ExportWritesTheTagTreeWithItsTextFigureImageAndFormField()
        {
            // Objects 6 to 10 are the Document element, holding H1 (marked content 0), Figure
            // (marked content 1, with alt text and a layout box) and Form, which owns widget 9
            // through an OBJR; 9 is also the annots list.
            string path = WriteFile(
                "/P <</MCID 0>> BDC BT /F1 12 Tf 72 700 Td (Hello) Tj ET EMC /Figure <</MCID 1>> BDC EMC",
                $"9 0 {R}",
                "",
                $"<< /Type /StructElem /S {Type("Document")} /P 5 0 {R} /K [7 0 {R} 8 0 {R} 10 0 {R}] >>",
                $"<< /Type /StructElem /S {Type("H1")} /P 6 0 {R} /Pg 3 0 {R} /K 0 >>",
                $"<< /Type /StructElem /S {Type("Figure")} /P 6 0 {R} /Pg 3 0 {R} /K 1 /Alt (A chart) /A << /O /Layout /BBox [72 500 372 650] >> >>",
                $"<< /Type /Annot /Subtype /Widget /FT /Tx /T (Name) /V (Ada) /Rect [72 400 272 420] /P 3 0 {R} /StructParent 1 >>",
                $"<< /Type /StructElem /S {Type("Form")} /P 6 0 {R} /Pg 3 0 {R} /K << /Type /OBJR /Obj 9 0 {R} >> >>");

            var (basePath, html) = Export(path);

            // Single requires exactly one file in the export folder to be named in the HTML: the
            // figure's image.
            string image = Directory.GetFiles(basePath).Select(Path.GetFileName).Single(name => html.Contains(name));
            AssertInOrder(html, "Hello", image, "Name", "Ada");
            using (var bitmap = SKBitmap.Decode(Path.Combine(basePath, image)))
            {
                // 300 by 150 points, scaled to fit 200.
                Assert.Equal(new[] { 200, 100 }, new[] { bitmap.Width, bitmap.Height });
            }
        }

        [Fact]
        public void TablesWriteTheirCaptionRowsInTheirSectionsAndCellsWithSpansIdsAndHeaders()
        {
            // Object 11 is a body row outside any TBody that holds TD 12, an inline stray P and TD
            // 14, and object 13 is a P placed straight in the table; neither P may reach the HTML.
            // The asserted order puts the TH's id before its text, and the TD's two header ids
            // before its text.
            string html = Export(WriteTree("",
                $"<< /Type /StructElem /S {Type("Table")} /K [7 0 {R} 8 0 {R} 11 0 {R} 13 0 {R}] >>",
                $"<< /Type /StructElem /S {Type("Caption")} /ActualText (Sales) >>",
                $"<< /Type /StructElem /S {Type("THead")} /K 9 0 {R} >>",
                $"<< /Type /StructElem /S {Type("TR")} /K 10 0 {R} >>",
                $"<< /Type /StructElem /S {Type("TH")} /ID (year) /K << /Type /StructElem /S {Type("P")} /ActualText (Year) >> >>",
                $"<< /Type /StructElem /S {Type("TR")} /K [12 0 {R} << /Type /StructElem /S {Type("P")} /ActualText (Stray) >> 14 0 {R}] >>",
                $"<< /Type /StructElem /S {Type("TD")} /A << /O /Table /ColSpan 3 /Headers [(year) (total)] >> /K << /Type /StructElem /S {Type("P")} /ActualText (2024) >> >>",
                $"<< /Type /StructElem /S {Type("P")} /ActualText (Outside) >>",
                $"<< /Type /StructElem /S {Type("TD")} /K << /Type /StructElem /S {Type("Span")} /ActualText (Last) >> >>")).html;

            AssertInOrder(html, "Sales", "year", "Year", "year", "total", "2024", "Last");
            Assert.DoesNotContain("Stray", html);
            Assert.DoesNotContain("Outside", html);
        }
        [Fact]
        public void ListsWriteTheirCaptionItemsWithLabelAndBodyAndNestedLists()
        {
            // The LBody's own ActualText is left out while its child P is written. The P at object
            // 11 sits straight in the list and is dropped, and the L at 12 nests inside the outer
            // list.
            string html = Export(WriteTree("",
                $"<< /Type /StructElem /S {Type("L")} /K [7 0 {R} 8 0 {R} 11 0 {R} 12 0 {R}] >>",
                $"<< /Type /StructElem /S {Type("Caption")} /ActualText (Fruits) >>",
                $"<< /Type /StructElem /S {Type("LI")} /K [9 0 {R} 10 0 {R}] >>",
                $"<< /Type /StructElem /S {Type("Lbl")} /K << /Type /StructElem /S {Type("Span")} /ActualText (1.) >> >>",
                $"<< /Type /StructElem /S {Type("LBody")} /ActualText (Ignored) /K << /Type /StructElem /S {Type("P")} /ActualText (Apple) >> >>",
                $"<< /Type /StructElem /S {Type("P")} /ActualText (Stray) >>",
                $"<< /Type /StructElem /S {Type("L")} /K 13 0 {R} >>",
                $"<< /Type /StructElem /S {Type("LI")} /K 14 0 {R} >>",
                $"<< /Type /StructElem /S {Type("LBody")} /K << /Type /StructElem /S {Type("P")} /ActualText (Pear) >> >>")).html;

            AssertInOrder(html, "Fruits", "1.", "Apple", "Pear");
            Assert.DoesNotContain("Stray", html);
            Assert.DoesNotContain("Ignored", html);
        }

        [Fact]
        public void AHeadingTheRoleMapLeadsToIsWrittenAsThatHeading()
        {
            // The root's role map sends Title to H1, so the mapped file must give exactly the HTML
            // of a plain H1.
            string mapped = Export(WriteTree($"/Title {Type("H1")}",
                $"<< /Type /StructElem /S /Title /K << /Type /StructElem /S {Type("Span")} /ActualText (Results) >> >>")).html;
            string plain = Export(WriteTree("",
                $"<< /Type /StructElem /S {Type("H1")} /K << /Type /StructElem /S {Type("Span")} /ActualText (Results) >> >>")).html;
            string paragraph = Export(WriteTree("",
                $"<< /Type /StructElem /S {Type("P")} /K << /Type /StructElem /S {Type("Span")} /ActualText (Results) >> >>")).html;

            Assert.Contains("Results", plain);
            Assert.Equal(plain, mapped);
            // Even with the P type name replaced by the H1 name, the paragraph's HTML must differ
            // from the heading's.
            Assert.NotEqual(plain, paragraph.Replace(StringLookup.GetMessage(Types["P"]), StringLookup.GetMessage(Types["H1"])));
        }

        [Fact]
        public void ASoftHyphenInTextGetsItsTooltip()
        {
            // The soft hyphen write_text looks for is a hidden string.
            string hyphen = StringLookup.GetMessage(~-1876863996 ^ 1876832527);
            string with = Export(WriteTree("", $"<< /Type /StructElem /S {Type("P")} /ActualText (Com{hyphen}puter) >>")).html;
            string without = Export(WriteTree("", $"<< /Type /StructElem /S {Type("P")} /ActualText (Computer) >>")).html;

            AssertInOrder(with, "Com", WELRENIX.Properties.Resources.ScreenReaderPreview_SoftHyphenTooltip, "puter");
            Assert.DoesNotContain(WELRENIX.Properties.Resources.ScreenReaderPreview_SoftHyphenTooltip, without);
        }
    }
}
