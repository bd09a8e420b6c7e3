/*
 * Saves an accessibility test report as a PDF built from a template held in resources, then opens
 * it. SaveAccessibilityReport asks for a target path and loads the template into a chunked buffer.
 * It sets document metadata and reads four font files from the executable's folder, cutting each
 * down to the glyphs one entry collection needs. ApplyColumnFormats receives each subset along
 * with the shared structure tree and first-page reference, and figures, localized fields and the
 * outline are added before saving. TruncateWithEllipsis shortens a string by keeping a head and a
 * tail, and the tail can be widened to hold a file extension.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ByteSources;
using DevExpress.XtraEditors;
using FontPrograms;
using FontSubsetting;
using WELRENIX.Properties;

namespace AccessibilityReports
{
    internal partial class ReportForm : XtraForm
    {
        /// <summary>
        /// Builds the WCAG or PDF/UA report from the bundled template for the matching flag. Each
        /// of the four entry collections gets its own font subset, built only from the glyphs in
        /// its entries' Item2 texts, the texts it shows.
        /// </summary>
        private void SaveAccessibilityReport(bool isWcag, IReadOnlyCollection<ValueTuple<string, string, bool, int>> firstEntries, IReadOnlyCollection<ValueTuple<string, string, bool, int>> secondEntries, IReadOnlyCollection<ValueTuple<string, string, bool, int>> thirdEntries, IReadOnlyCollection<ValueTuple<string, string, bool, int>> fourthEntries)
        {
            string fileStem = Path.GetFileNameWithoutExtension(this.outputDirectory);
            string folder = Path.GetDirectoryName(this.outputDirectory);
            this.saveFileDialog.InitialDirectory = folder;
            // The suggested name is the stem of outputDirectory's last path segment plus a suffix
            // looked up for the report kind; the directory part of the same value becomes the
            // dialog's starting folder.
            this.saveFileDialog.FileName = string.Concat(fileStem, isWcag ? ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935373159) : ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383693642));
            // Any result other than OK, such as a cancel, skips everything below, so nothing is
            // built or written.
            bool flag = this.saveFileDialog.ShowDialog(this) != DialogResult.OK;
            if (!flag)
            {
                byte[] array = isWcag ? Resources.WELRENIX_report_WCAG_2023 : Resources.WELRENIX_report_PDF_UA_2023;
                // The template bytes are copied into a chunked buffer of the same length, and the
                // document is opened over that buffer through the wrapper rather than over the
                // resource array itself.
                Chunking.ChunkedBuffer buffer = new Chunking.ChunkedBuffer(array.Length);
                Chunking.ChunkedBuffer.CopyFromArray(array, 0, buffer, 0L, array.Length);
                Documents.IDocument document = PdfDocuments.PdfDocument.OpenStream(new ByteSourceWrapper(buffer));
                // Only the first page is used: its reference and the structure tree fetched next
                // are passed to every later step that places content.
                ObjectReferences.IObjectReference page = document.Pages[0].GetReference();
                StructureTrees.IStructureTree structureTree = document.GetNativeHandle().GetStructureTree();
                document.GetNativeHandle().Lang = Resources.Template_Language;
                // The metadata set here is written out by the Save call below: language, current
                // time with offset, a title joined from prefix and heading, creator and producer.
                document.GetNativeHandle().Info.SetDate(new DateTimeOffset?(DateTimeOffset.Now));
                document.GetNativeHandle().Info.Title = string.Concat(Resources.Template_H1_WELRENIX_Test_Report_Outline_Prefix, Resources.Template_H1_WELRENIX_Test_Report);
                document.GetNativeHandle().Info.Creator = Resources.Template_Creator;
                document.GetNativeHandle().Info.Producer = Resources.Template_Producer;
                NumberFormatInfo numberFormatInfo = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
                numberFormatInfo.NumberGroupSeparator = ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169605432);
                numberFormatInfo.NumberDecimalDigits = 0;
                string value = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // If the executable's folder can't be determined, the font files can't be located,
                // so the user is told and the method ends without saving.
                if (value == null)
                {
                    MessageBox.Show(Resources.MainForm_DirectoryNull);
                }
                else
                {
                    using (FileStream fileStream = File.OpenRead(Path.Combine(value, ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591072576))))
                    {
                        using (FontFiles.FontFileReader fontFile = new FontFiles.FontFileReader(new Binary.BinaryStreamReader(fileStream)))
                        {
                            // The set is ordered by GlyphEntryComparer, so a glyph needed by
                            // several texts is stored once and each required glyph appears a
                            // single time in the subset.
                            var row = new SortedSet<GlyphSubsetter.GlyphEntry>(new GlyphSubsetter.GlyphEntryComparer());
                            CollectGlyphs(row, fontFile, firstEntries.Select(x => x.Item2).ToArray<string>());
                            FontProgramBase firstFont = GlyphSubsetter.BuildFont(fontFile, row);
                            // The same pattern repeats for each font file, paired in order: first
                            // entries with the first file, third with the second, second with the
                            // third, fourth with the fourth.
                            using (FileStream fileStream2 = File.OpenRead(Path.Combine(value, ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976905165))))
                            {
                                using (FontFiles.FontFileReader fontFile2 = new FontFiles.FontFileReader(new Binary.BinaryStreamReader(fileStream2)))
                                {
                                    var on = new SortedSet<GlyphSubsetter.GlyphEntry>(new GlyphSubsetter.GlyphEntryComparer());
                                    CollectGlyphs(on, fontFile2, thirdEntries.Select(x => x.Item2).ToArray<string>());
                                    FontProgramBase thirdFont = GlyphSubsetter.BuildFont(fontFile2, on);
                                    using (FileStream fileStream3 = File.OpenRead(Path.Combine(value, ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521737487))))
                                    {
                                        using (FontFiles.FontFileReader fontFile3 = new FontFiles.FontFileReader(new Binary.BinaryStreamReader(fileStream3)))
                                        {
                                            var pj = new SortedSet<GlyphSubsetter.GlyphEntry>(new GlyphSubsetter.GlyphEntryComparer());
                                            CollectGlyphs(pj, fontFile3, secondEntries.Select(x => x.Item2).ToArray<string>());
                                            FontProgramBase secondFont = GlyphSubsetter.BuildFont(fontFile3, pj);
                                            using (FileStream fileStream4 = File.OpenRead(Path.Combine(value, ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498582620))))
                                            {
                                                using (FontFiles.FontFileReader fontFile4 = new FontFiles.FontFileReader(new Binary.BinaryStreamReader(fileStream4)))
                                                {
                                                    var pn = new SortedSet<GlyphSubsetter.GlyphEntry>(new GlyphSubsetter.GlyphEntryComparer());
                                                    CollectGlyphs(pn, fontFile4, fourthEntries.Select(x => x.Item2).ToArray<string>());
                                                    FontProgramBase fourthFont = GlyphSubsetter.BuildFont(fontFile4, pn);
                                                    // Formatting starts only after all four subsets
                                                    // exist, and the four calls add to the same
                                                    // structure tree and page in this order.
                                                    this.ApplyColumnFormats(firstEntries, structureTree, page, firstFont);
                                                    this.ApplyColumnFormats(thirdEntries, structureTree, page, thirdFont);
                                                    this.ApplyColumnFormats(secondEntries, structureTree, page, secondFont);
                                                    this.ApplyColumnFormats(fourthEntries, structureTree, page, fourthFont);
                                                    ReportElements.ElementSource p = CreatePreviewSource(page, isWcag);
                                                    ReplaceFigure(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834531160), document, page, p, Resources.Template_Document_Preview_Alt_Text);
                                                    // The severity chosen from wcagSettings or
                                                    // pdfUaSettings by the same flag drives both the
                                                    // figure and its alternative text, keeping the two
                                                    // consistent.
                                                    ReportElements.ElementSource p2 = CreateSeveritySource(page, isWcag ? this.wcagSettings.Severity : this.pdfUaSettings.Severity, isWcag);
                                                    ReplaceFigure(ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938855456), document, page, p2, GetSeverityAltText(isWcag ? this.wcagSettings.Severity : this.pdfUaSettings.Severity));
                                                    // The flag is inverted here, so
                                                    // ProcessLocalizedFields receives true for a PDF/UA
                                                    // report.
                                                    this.ProcessLocalizedFields(structureTree, page, !isWcag);
                                                    this.BuildReportOutline(document.GetNativeHandle(), isWcag);
                                                    // Saving runs inside all four using blocks, so every
                                                    // font reader and stream is still open while the
                                                    // subsets are written; they close when the blocks
                                                    // are left.
                                                    try
                                                    {
                                                        document.Save(this.saveFileDialog.FileName);
                                                        document.Dispose();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show(string.Format(Resources.CouldnTSavePDFReportNNExceptionMessage, ex.Message), Resources.MainForm_buttonPdfReport_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        // Returning after a failed save keeps the viewer
                                                        // from being launched on a file that may not have
                                                        // been written.
                                                        return;
                                                    }
                                                    try
                                                    {
                                                        // The saved path is passed to Process.Start to open
                                                        // the report; a failure here only shows a message,
                                                        // since the file is already written.
                                                        Process.Start(this.saveFileDialog.FileName);
                                                    }
                                                    catch (Exception ex2)
                                                    {
                                                        MessageBox.Show(string.Format(Resources.CouldnTOpenPDFReportNNExceptionMessage, ex2.Message), Resources.MainForm_buttonPdfReport_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns text unchanged when it fits in maxLength; otherwise it keeps a head and a tail
        /// of at least six characters, joined by a looked-up separator. Example:
        /// 'report_final_version.pdf' is 24 chars with maxLength 15 and keepExtension true. The
        /// last dot is at 20, so the tail is 6 + 4 = 10 chars ('ersion.pdf') and the head is 15 -
        /// 10 - 1 = 4 chars ('repo').
        /// </summary>
        private string TruncateWithEllipsis(string text, int maxLength, bool keepExtension)
        {
            bool flag = text.Length <= maxLength;
            string result;
            if (flag)
            {
                result = text;
            }
            else
            {
                int num = 6;
                if (keepExtension && text.Contains<char>('.'))
                {
                    num += text.Length - text.LastIndexOf('.');
                    // Capping the tail at the text length keeps the tail Substring below from
                    // starting before index 0 when the dot sits within the first six characters.
                    num = Math.Min(num, text.Length);
                }
                // One character is reserved for the separator; the head length is clamped at zero,
                // so with a small maxLength only the separator and tail remain.
                int num2 = Math.Max(0, maxLength - num - 1);
                result = string.Concat(text.Substring(0, num2), ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028823329), text.Substring(text.Length - num));
            }
            return result;
        }
    }
}
