using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ElementTypes;
using ErrorLevels;
using FontSubsetting;
using KeyModels;
using ObjectReferences;
using PageItems;
using PageTreeNodes;
using RefModels;
using RenderContexts;
using WELRENIX;
using Resources = WELRENIX.Properties.Resources;

namespace AccessibilityReports
{
    /// <summary>
    /// The PDF/UA and WCAG reports: the bundled template filled with the shown check's results.
    /// </summary>
    internal partial class ReportForm
    {
        /// <summary>
        /// The checked file; the report is offered beside it, named after it.
        /// </summary>
        private string outputDirectory => documentPath;

        /// <summary>
        /// The PDF/UA outcome, from the category rows of the checkpoint tree.
        /// </summary>
        private ReportSettings pdfUaSettings => new ReportSettings(checkpointTreeList);

        /// <summary>
        /// The WCAG outcome, from the guideline rows that lead the results tree; the quality rows
        /// after them don't count.
        /// </summary>
        private ReportSettings wcagSettings => new ReportSettings(resultsTree, checkedRoots.wcag?.SelectMany(principle => principle).Count() ?? 0);

        partial void InitializeReportButtons()
        {
            AddButton("PDF/UA report", BuildTemplateLists);
            AddButton("WCAG report", LoadReportTemplates);
        }

        /// <summary>
        /// The first structure element under the node, depth first, whose title is the text.
        /// </summary>
        private IPageNode GetStructTag(IPageNode node, string text)
        {
            foreach (StructureElement element in node.Kids.OfType<StructureElement>())
            {
                if (element.Title == text)
                    return element;
                IPageNode found = GetStructTag(element, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Adds to the set, for every character of the texts, the font's glyph for it.
        /// </summary>
        private static void CollectGlyphs(SortedSet<GlyphSubsetter.GlyphEntry> glyphs, FontFiles.FontFileReader font, string[] texts)
        {
            foreach (string text in texts.Where(text => text != null))
            {
                foreach (char character in text)
                    glyphs.Add(new GlyphSubsetter.GlyphEntry(character, font.GetGlyphId(character)));
            }
        }

        /// <summary>
        /// The checked document's first page as an image, for the report's preview figure.
        /// </summary>
        private ReportElements.ElementSource CreatePreviewSource(IObjectReference page, bool isWcag)
        {
            using (var stream = File.OpenRead(documentPath))
            using (var layout = new PageLayout(stream))
                return new ReportElements.ElementSource((RenderContext)page, new Bitmap(layout.GetPageImage(0)));
        }

        /// <summary>
        /// The outcome's mark: a disc in green, orange or red for passed, warned or failed.
        /// </summary>
        private ReportElements.ElementSource CreateSeveritySource(IObjectReference page, CheckSeverity severity, bool isWcag)
        {
            var image = new Bitmap(64, 64);
            using (var graphics = Graphics.FromImage(image))
            using (var brush = new SolidBrush(severity == CheckSeverity.Failed ? Color.Red : severity == CheckSeverity.Warned ? Color.Orange : Color.Green))
            {
                graphics.Clear(Color.White);
                graphics.FillEllipse(brush, 0, 0, 63, 63);
            }
            return new ReportElements.ElementSource((RenderContext)page, image);
        }

        private static string GetSeverityAltText(CheckSeverity severity)
        {
            return severity == CheckSeverity.Failed ? Resources.ExecutionContext_CheckCompleted_Failed
                : severity == CheckSeverity.Warned ? Resources.ExecutionContext_CheckCompleted_Warned
                : Resources.ExecutionContext_CheckCompleted_Passed;
        }

        /// <summary>
        /// Puts the image in place of the figure's marked content, in the same box, and gives the
        /// figure the alternate text. A template without the figure is left as it is.
        /// </summary>
        private void ReplaceFigure(string tagText, Documents.IDocument document, IObjectReference page, ReportElements.ElementSource source, string altText)
        {
            var figure = GetStructTag(document.GetNativeHandle().GetStructureTree(), tagText) as StructureElement;
            var content = figure?.Kids.OfType<ContentItemReference>().Select(kid => page.GetObjectByRef(kid) as PageItem).FirstOrDefault(item => item != null);
            if (content == null)
                return;
            figure.GetDictionary().Set(CMapOperator.Alt, new Document.Strings.BinaryOperand(Encoding.BigEndianUnicode.GetPreamble().Concat(Encoding.BigEndianUnicode.GetBytes(altText)).ToArray()));
            var box = content.GetBounds();
            content.Clear();
            if (box != null)
                source.Place(box);
            content.Add(source);
        }

        /// <summary>
        /// A check's outcome as its tree's first rows show it: failed when a category failed, else
        /// warned when one warned, else passed.
        /// </summary>
        private class ReportSettings
        {
            public ReportSettings(DevExpress.XtraTreeList.TreeList tree, int rows = int.MaxValue)
            {
                var records = tree.Nodes.Take(rows).Select(node => node.Tag).OfType<SummaryRecord>().ToList();
                Severity = records.Any(record => record.FailedCount > 0) ? CheckSeverity.Failed
                    : records.Any(record => record.WarnedCount > 0) ? CheckSeverity.Warned
                    : CheckSeverity.Passed;
            }

            public CheckSeverity Severity { get; }
        }
    }
}
