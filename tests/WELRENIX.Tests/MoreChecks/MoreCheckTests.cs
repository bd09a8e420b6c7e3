/*
 * Runs single accessibility checks and whole check sets over small PDF files built in memory, then
 * compares their passed and failed counts, or their terminations, with what each case expects.
 * Check lays out a catalog, a page tree, one page and its content stream. CheckFile turns the
 * object strings into bytes with PdfFile.Build, opens them with PdfDocument.OpenStream and blocks
 * until CheckRunner has finished. CheckTypeZero and CheckAnnotation call Check with a Type 0 font,
 * or with a tagged annotation that is also a form field. Each check object runs over one document
 * only, so its counts belong to that document.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Checks;
using PdfAccessibilityChecks;
using PdfDocuments;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.MoreChecks
{
    public class MoreCheckTests
    {
        /// <summary>
        /// Looked up once for the class: R is spliced after each object number and generation in
        /// the strings below, and Stream goes between a stream's dictionary and its data.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string Stream = StringLookup.GetMessage(70952);

        // Content operators as the content reader names them.
        private static readonly string Bt = StringLookup.GetMessage(89258), Tf = StringLookup.GetMessage(89456), Tj = StringLookup.GetMessage(89464), Et = StringLookup.GetMessage(89316), Do = StringLookup.GetMessage(89290);

        /// <summary>
        /// The descriptor has no font file entry, so every font built on it counts as not embedded,
        /// although its name carries a subset prefix.
        /// </summary>
        private const string Descriptor = "/FontDescriptor << /Type /FontDescriptor /FontName /ABCDEF+Mincho /Flags 4 /FontBBox [0 0 1000 1000] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 700 /StemV 80 >>";

        /// <summary>
        /// Each call makes its own text object that selects F1 at 12 points, so ShowText("0041") +
        /// " " + ShowText("0042") shows two strings in two text objects.
        /// </summary>
        private static string ShowText(string hex) => $"{Bt} /F1 12 {Tf} <{hex}> {Tj} {Et}";

        /// <summary>
        /// Length counts the characters of data, which equals its byte count only while data stays
        /// within the one-byte-per-character encoding that PdfFile writes with.
        /// </summary>
        private static string StreamObject(string dictionary, string data) => $"<< {dictionary} /Length {data.Length} >>\n{Stream}\n{data}\nendstream";

        /// <summary>
        /// Checks a one-page document built in memory: the catalog entries, the page's entries and
        /// content, and further objects numbered from 4.
        /// </summary>
        private static void Check(NodeTraversal.ICheck check, string catalog, string page, string content, params string[] objects)
        {
            // The given objects follow from 4 and the content stream comes last, so with two extra
            // objects the page's Contents points at 6 (3 + 2 + 1).
            var all = new[]
            {
                $"<< /Type /Catalog /Pages 2 0 {R} {catalog} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} {page} /Contents {objects.Length + 4} 0 {R} >>",
            }.Concat(objects).Concat(new[] { StreamObject("", content) }).ToArray();
            CheckFile(check, "", all);
        }

        private static void CheckFile(NodeTraversal.ICheck check, string trailer, params string[] objects)
        {
            // Wait blocks inside the using block, so the document stays open until the
            // asynchronous run is over; an exception from the check reaches the test wrapped in an
            // AggregateException.
            using (var document = PdfDocument.OpenStream(new MemoryStream(PdfFile.Build("1.7", trailer, objects))))
                new CheckRunner(null).CheckDocumentAsync(document, check, CancellationToken.None).Wait();
        }

        private static (int, int) Counts(global::Checks.Core.CheckSet check) => (check.PassedCount, check.FailedCount);

        [Fact]
        public void TheSetsRunTheirRestoredChecks()
        {
            var altText = new PdfUaAltTextProfiles.PdfUaAltTextProfile();
            var languageOfParts = new Accessibility.Checks.LanguageOfParts.LanguageOfPartsCheck();
            var naturalLanguage = new PdfUaNaturalLanguageChecks.NaturalLanguageCheckSet();
            var fonts = new PdfUaFontChecks.FontCheckSet();
            // The three sets get the same document: a text-field widget with a TU under a Form
            // element, and a catalog Lang of en, so their field and language checks have something
            // to judge.
            foreach (var set in new global::Checks.Aggregation.AggregateCheckResult[] { altText, languageOfParts, naturalLanguage })
                CheckAnnotation(set, "/Lang (en)", "Form", "/Subtype /Widget /FT /Tx /T (a) /TU (Name)");
            CheckTypeZero(fonts, "/UniJIS-UCS2-H", "(Adobe) /Ordering (Japan1) /Supplement 4");

            // Count here counts the checks each set holds, not the results they gave.
            Assert.Equal((4, 7, 8, 11), (altText.Count(), languageOfParts.Count(), naturalLanguage.Count(), fonts.Count()));
            Assert.Equal((1, 0), Counts(altText.OfType<FormFieldChecks.FormFieldHasTuCheck>().Single()));
            Assert.Equal((1, 0), Counts(languageOfParts.OfType<global::Checks.Fields.TUEntry.TUEntryLanguageCheck>().Single()));
            Assert.Equal((2, 0), Counts(naturalLanguage));
            // The character collection and the predefined CMap pass; the font is not embedded, and
            // its two strings map to no Unicode, as a real CMap file reads empty here.
            Assert.Equal((4, 3), Counts(fonts));
            // Flattens every set into its checks and requires that none of them ended terminated.
            Assert.Empty(new global::Checks.Aggregation.AggregateCheckResult[] { altText, languageOfParts, naturalLanguage, fonts }.SelectMany(set => set).SelectMany(check => check.Terminations));
        }

        /// <summary>
        /// Shows two strings in a subset Type 0 font whose descendant has that CIDSystemInfo; object
        /// 6 is an embedded CMap with those entries, for an Encoding that refers to it.
        /// </summary>
        private static void CheckTypeZero(NodeTraversal.ICheck check, string encoding, string cidSystemInfo, string cmapEntries = "")
        {
            // Objects 4, 5 and 6 are the Type 0 font, its CIDFontType0 descendant and the CMap
            // stream. The stream is written even when the Encoding names a predefined CMap, and
            // then nothing refers to it. cidSystemInfo follows /Registry directly, so it must
            // begin with the registry string; cmapEntries go into the CMap's own dictionary.
            Check(check, "", $"/Resources << /Font << /F1 4 0 {R} >> >>", ShowText("0041") + " " + ShowText("0042"),
                $"<< /Type /Font /Subtype /Type0 /BaseFont /ABCDEF+Mincho /Encoding {encoding} /DescendantFonts [5 0 {R}] >>",
                $"<< /Type /Font /Subtype /CIDFontType0 /BaseFont /ABCDEF+Mincho /CIDSystemInfo << /Registry {cidSystemInfo} >> {Descriptor} >>",
                StreamObject($"/Type /CMap /CMapName /Custom {cmapEntries}", "begincmap endcmap"));
        }

        /// <summary>
        /// Object 6 is where CheckTypeZero writes the embedded CMap, so a case whose encoding is
        /// cmap points the Encoding at it.
        /// </summary>
        private static readonly string Cmap = $"6 0 {R}";

        /// <summary>
        /// A check's one verdict on a font: p passed, f failed, - none.
        /// </summary>
        private static char Verdict(PdfCheckBase check) => check.PassedCount + check.FailedCount > 1 ? '?' : check.PassedCount == 1 ? 'p' : check.FailedCount == 1 ? 'f' : '-';

        // Registry, ordering and supplement, in that order. A descendant without an Ordering
        // gives the ordering check no verdict.
        [Theory]
        [InlineData("/UniJIS-UCS2-H", "(Adobe) /Ordering (Japan1) /Supplement 6", "", "ppp")]
        [InlineData("/UniJIS-UCS2-H", "(Adobe) /Ordering (Japan1) /Supplement 2", "", "ppf")]
        [InlineData("/UniJIS-UCS2-H", "(Adobe) /Ordering (GB1) /Supplement 4", "", "pfp")]
        [InlineData("/90ms-RKSJ-H", "(Other) /Ordering (Japan1) /Supplement 2", "", "fpp")]
        [InlineData("/90ms-RKSJ-H", "(Adobe) /Supplement 2", "", "p-p")]
        [InlineData("cmap", "(Adobe) /Ordering (Korea1) /Supplement 1", "/CIDSystemInfo << /Registry (Adobe) /Ordering (Korea1) /Supplement 2 >>", "ppf")]
        public void TypeZeroFontsMatchTheirDescendantsCharacterCollection(string encoding, string cidSystemInfo, string cmapEntries, string verdicts)
        {
            // The i-th character of verdicts belongs to the i-th check here. In the last row the
            // descendant says supplement 1 while the embedded CMap says 2, and only the supplement
            // check fails.
            var checks = new PdfCheckBase[] { new FontRegistryCheck(), new FontOrderingCheck(), new FontSupplementCheck() };
            foreach (var check in checks)
                CheckTypeZero(check, encoding == "cmap" ? Cmap : encoding, cidSystemInfo, cmapEntries);

            // Both strings show the same font, which is judged once.
            Assert.Equal(verdicts, new string(checks.Select(Verdict).ToArray()));
        }

        [Theory]
        [InlineData("/UniJIS-UCS2-H", "", 1, 0, 0, 0)]
        [InlineData("cmap", "", 1, 0, 0, 0)]
        [InlineData("cmap", "/UseCMap /UniKS-UCS2-H", 1, 0, 1, 0)]
        [InlineData("cmap", "/UseCMap /Custom-H", 1, 0, 0, 1)]
        public void CMapsArePredefinedOrEmbeddedAndUseOnlyPredefinedOnes(string encoding, string cmapEntries, int passed, int failed, int usePassed, int useFailed)
        {
            // A UseCMap among cmapEntries makes the embedded CMap name another one. The second
            // check gives a verdict only in those rows: it passes for UniKS-UCS2-H and fails for
            // Custom-H.
            var predefinedOrEmbedded = new PredefinedOrEmbeddedCMapChecks.PredefinedOrEmbeddedCMapCheck();
            var predefinedOnly = new PredefinedCMapChecks.PredefinedCMapOnlyCheck();
            foreach (var check in new PdfCheckBase[] { predefinedOrEmbedded, predefinedOnly })
                CheckTypeZero(check, encoding == "cmap" ? Cmap : encoding, "(Adobe) /Ordering (Japan1) /Supplement 4", cmapEntries);

            Assert.Equal(((passed, failed), (usePassed, useFailed)), (Counts(predefinedOrEmbedded), Counts(predefinedOnly)));
        }

        [Fact]
        public void ASymbolicTrueTypeFontThatIsNotEmbeddedHasNoEncoding()
        {
            var withEncoding = new PdfAccessibility.Checks.Fonts.SymbolicFontEncodingCheck();
            var without = new PdfAccessibility.Checks.Fonts.SymbolicFontEncodingCheck();
            // Flags 4 sets the symbolic bit and the descriptor has no font file, so both documents
            // hold a non-embedded symbolic TrueType font that differs only in its Encoding entry.
            string font(string encoding) => $"<< /Type /Font /Subtype /TrueType /BaseFont /Wingdings {encoding} /FirstChar 65 /LastChar 66 /Widths [500 500] /FontDescriptor << /Type /FontDescriptor /FontName /Wingdings /Flags 4 /FontBBox [0 0 1000 1000] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 700 /StemV 80 >> >>";
            Check(withEncoding, "", $"/Resources << /Font << /F1 4 0 {R} >> >>", ShowText("41") + " " + ShowText("42"), font("/Encoding /WinAnsiEncoding"));
            Check(without, "", $"/Resources << /Font << /F1 4 0 {R} >> >>", ShowText("41"), font(""));

            // The font with an Encoding fails once even though it shows two strings; the one
            // without passes once.
            Assert.Equal(((0, 1), (1, 0)), (Counts(withEncoding), Counts(without)));
        }

        /// <summary>
        /// A tagged page with one annotation of that subtype and those entries, owned through the
        /// parent tree by an element of that role; and an AcroForm whose one field is the widget.
        /// </summary>
        private static void CheckAnnotation(NodeTraversal.ICheck check, string catalog, string role, string annotation)
        {
            // Object 4 is the tree root, 5 the element that owns annotation 6 through an OBJR, and
            // 6 the annotation, whose StructParent 0 matches the one parent tree entry, 0 to 5.
            // Object 6 is listed both in Annots and in the AcroForm Fields, so a widget is also
            // the field. role follows /S / directly, so it may carry more element entries.
            Check(check, $"/StructTreeRoot 4 0 {R} /AcroForm << /Fields [6 0 {R}] >> {catalog}", $"/Annots [6 0 {R}]", "",
                $"<< /Type /StructTreeRoot /K 5 0 {R} /ParentTree << /Nums [0 5 0 {R}] >> >>",
                $"<< /Type /StructElem /S /{role} /P 4 0 {R} /K << /Type /OBJR /Obj 6 0 {R} >> >>",
                $"<< /Type /Annot /Rect [10 10 50 30] /StructParent 0 {annotation} >>");
        }

        // The link and annot roles as the program names them.
        private static readonly string Link = StringLookup.GetMessage(-367514745 ^ -367513205), Annot = StringLookup.GetMessage(-794504410 ^ -794506710);

        [Theory]
        [InlineData("/Subtype /Link", "Link", 1, 0, 0, 0)]
        [InlineData("/Subtype /Link", "Span", 0, 1, 0, 0)]
        [InlineData("/Subtype /Link /F 2", "Span", 0, 0, 0, 0)]
        [InlineData("/Subtype /Text", "Annot", 0, 0, 1, 0)]
        [InlineData("/Subtype /Text", "Span", 0, 0, 0, 1)]
        [InlineData("/Subtype /Widget", "Span", 0, 0, 0, 0)]
        public void AnnotationsSitInALinkOrAnAnnotTag(string annotation, string role, int linkPassed, int linkFailed, int annotPassed, int annotFailed)
        {
            var links = new LinkAnnotationsChecks.LinkAnnotationsCheck();
            var annots = new AnnotsTagChecks.AnnotsTagCheck();
            foreach (var check in new PdfCheckBase[] { links, annots })
                CheckAnnotation(check, "", role == "Link" ? Link : role == "Annot" ? Annot : role, annotation);

            Assert.Equal(((linkPassed, linkFailed), (annotPassed, annotFailed)), (Counts(links), Counts(annots)));
        }

        [Theory]
        [InlineData("/Subtype /Text", "Span /Alt (Comment)", "", 1, 0, 0, 0)]
        [InlineData("/Subtype /Text", "Span", "", 0, 1, 0, 0)]
        [InlineData("/Subtype /Widget", "Span", "", 0, 0, 0, 0)]
        [InlineData("/Subtype /Text /Contents (Comment)", "Span", "", 0, 0, 0, 1)]
        [InlineData("/Subtype /Text /Contents (Comment)", "Span", "/Lang (en)", 0, 0, 1, 0)]
        [InlineData("/Subtype /Text /Contents (Comment)", "Span /Lang (en)", "", 0, 0, 1, 0)]
        [InlineData("/Subtype /Text /Contents (Comment) /F 2", "Span", "", 0, 0, 0, 0)]
        public void AnnotationsNeedAnAlternateDescriptionAndTheirContentsALanguage(string annotation, string element, string catalog, int altPassed, int altFailed, int langPassed, int langFailed)
        {
            var alt = new AnnotationAltTextChecks.AnnotationAltTextCheck();
            var language = new App.Checks.Annotations.EntryLanguageCheck();
            // element follows /S /, so Span /Alt (Comment) gives the element alternate text and
            // Span /Lang (en) gives it a language; the language check also passes when the
            // language comes only from the catalog.
            CheckAnnotation(alt, catalog, element, annotation);
            CheckAnnotation(language, catalog, element, annotation);

            Assert.Equal(((altPassed, altFailed), (langPassed, langFailed)), (Counts(alt), Counts(language)));
        }

        [Theory]
        [InlineData("/FT /Tx /T (a) /TU (Name)", "/Lang (en)", 1, 1, 0)]
        [InlineData("/FT /Tx /T (a) /TU (Name)", "", 1, 0, 1)]
        [InlineData("/FT /Tx /T (a) /TU (Name) /F 34", "", 1, 0, 0)]
        [InlineData("/T (a)", "", 1, 0, 0)]
        [InlineData("/FT /Tx /T (a) /F 32", "", 1, 0, 0)]
        [InlineData("/FT /Tx /T (a)", "", 0, 0, 0)]
        public void VisibleFormFieldsNeedANameForTheUserInALanguage(string field, string catalog, int named, int langPassed, int langFailed)
        {
            var name = new FormFieldChecks.FormFieldHasTuCheck();
            var language = new global::Checks.Fields.TUEntry.TUEntryLanguageCheck();
            // field follows /Subtype /Widget in the one dictionary; named is the pass count of the
            // name check, which fails in none of these rows.
            CheckAnnotation(name, catalog, "Form", "/Subtype /Widget " + field);
            CheckAnnotation(language, catalog, "Form", "/Subtype /Widget " + field);

            Assert.Equal(((named, 0), (langPassed, langFailed)), (Counts(name), Counts(language)));
            // A field that lacks the name formats its message from a resource the hidden table
            // names, which gives none here, so the check ends terminated.
            Assert.Equal(1 - named, name.Terminations.Count());
        }

        [Theory]
        [InlineData("/Lang (en-US)", 1, 0)]
        [InlineData("/Lang (DE)", 1, 0)]
        [InlineData("/Lang (deu)", 1, 0)]
        [InlineData("/Lang (mis)", 1, 0)]
        [InlineData("/Lang ()", 1, 0)]
        [InlineData("/Lang (qq)", 0, 1)]
        [InlineData("/Lang (abcd)", 0, 1)]
        [InlineData("/Lang (de_CH)", 0, 1)]
        [InlineData("/Lang (e)", 0, 1)]
        [InlineData("", 0, 1)]
        public void TheDocumentLanguageIsAValidLanguageTag(string lang, int passed, int failed)
        {
            var valid = new global::Checks.Document.Language.ValidLanguageCheck();
            // lang goes straight into the catalog, so the empty row leaves the catalog without
            // Lang and fails, while /Lang () gives an empty string that passes.
            Check(valid, lang, "", "");

            Assert.Equal((passed, failed), Counts(valid));
        }

        [Fact]
        public void AFormXObjectMayNotReferToAnotherDocument()
        {
            var noReference = new App.Checks.XObjects.NoReferenceXObjectsCheck();
            // X1 is a plain form XObject and X2 carries a Ref to another file, so the check passes
            // once and fails once; each stream has a single space as its data.
            Check(noReference, "", $"/Resources << /XObject << /X1 4 0 {R} /X2 5 0 {R} >> >>", $"/X1 {Do} /X2 {Do}",
                StreamObject("/Type /XObject /Subtype /Form /BBox [0 0 10 10]", " "),
                StreamObject($"/Type /XObject /Subtype /Form /BBox [0 0 10 10] /Ref << /F (other.pdf) /Page 0 >>", " "));

            Assert.Equal((1, 1), Counts(noReference));
        }

        [Theory]
        [InlineData("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "41", 1, 0)]
        [InlineData("<< /Type /Font /Subtype /Type0 /BaseFont /ABCDEF+Mincho /Encoding /Identity-H /DescendantFonts [5 0 {0}] >>", "0041", 0, 1)]
        public void TextMustMapToUnicode(string font, string text, int passed, int failed)
        {
            var unicode = new UnicodeMappableChecks.UnicodeMappableCheck();
            // string.Format puts R into {0}, so only the Type 0 row refers to object 5, the
            // Identity-ordering descendant; in the Type 1 row object 5 is written but unused.
            // Codes are one byte for Type 1 and two bytes for Identity-H.
            Check(unicode, "", $"/Resources << /Font << /F1 4 0 {R} >> >>", ShowText(text), string.Format(font, R),
                $"<< /Type /Font /Subtype /CIDFontType2 /BaseFont /ABCDEF+Mincho /CIDSystemInfo << /Registry (Adobe) /Ordering (Identity) /Supplement 0 >> {Descriptor} >>");

            Assert.Equal((passed, failed), Counts(unicode));
        }

        // Encryption dictionaries of the security handler tests (an empty user password), with
        // all permissions and without the accessibility bit 10.
        [Theory]
        [InlineData("", 0, 0)]
        [InlineData("/Filter /Standard /Length 128 /O <566fa873ee33c797cd3b904fdadf814afa34df9a38f6ed41b984e2c6da2aa6f5> /P -4 /R 3 /U <2c1687a9517cff099bec62b8a7eddb760122456a91bae5134273a6db134c87c4> /V 2", 1, 0)]
        [InlineData("/Filter /Standard /Length 128 /O <566fa873ee33c797cd3b904fdadf814afa34df9a38f6ed41b984e2c6da2aa6f5> /P -516 /R 3 /U <d35fbf299e4824e54ebc29f37960b48b0122456a91bae5134273a6db134c87c4> /V 2", 0, 1)]
        public void EncryptionMustLetAssistiveTechnologyRead(string encryption, int passed, int failed)
        {
            var settings = new EncryptionChecks.EncryptionSettingsCheck();
            string id = "<0123456789abcdef0123456789abcdef>";
            // An empty row adds nothing to the trailer and expects no verdict. Otherwise the
            // trailer gains Encrypt and an ID array holding id twice, which the standard security
            // handler uses when it derives the key. The entries begin with a space because PdfFile
            // appends them right after R.
            CheckFile(settings, encryption == "" ? "" : $" /Encrypt << {encryption} >> /ID [{id} {id}]",
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>");

            Assert.Equal((passed, failed), Counts(settings));
        }
    }
}
