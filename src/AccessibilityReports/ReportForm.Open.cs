/*
 * Opens a chosen PDF, fills the document labels from it, then runs one combined check set and
 * fills the summary labels and both category trees. OpenDocument first clears every tree and label
 * and resets checkedRoots, so a failed open shows no results left from the previous file.
 * documentPath is set before the file is tried, so it holds the new path even when opening fails.
 * The document is read and closed before the checks start, and the check run reads the file again
 * by its path. The left tree gets the PDF/UA rows; the right gets the WCAG rows followed by the
 * quality rows.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Checks.Core;
using Checks.Factories;
using DecodeErrors;
using DevExpress.XtraTreeList;
using PdfDocuments;
using ICheck = NodeTraversal.ICheck;
using Resources = WELRENIX.Properties.Resources;

namespace AccessibilityReports
{
    /// <summary>
    /// The window's first job: open a PDF, run the PDF/UA, WCAG and quality checks on it and show
    /// the document, the summary and the category rows.
    /// </summary>
    internal partial class ReportForm
    {
        private readonly OpenFileDialog openFileDialog = new OpenFileDialog();

        private void InitializeOpenButton()
        {
            AddButton("Open", OpenButton_Click);
            // Only .pdf files are listed in the dialog.
            openFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
        }

        private async void OpenButton_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current results untouched.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                await OpenDocument(openFileDialog.FileName);
        }

        /// <summary>
        /// Reads the document's labels, then checks the file. A file that does not open, or a run
        /// that fails or is terminated, leaves the message in the summary instead of the results.
        /// </summary>
        internal async Task OpenDocument(string path)
        {
            checkpointTreeList.Nodes.Clear();
            resultsTree.Nodes.Clear();
            summaryLabel.Text = resultLabel.Text = passedLabel.Text = warnedLabel.Text = failedLabel.Text = string.Empty;
            fileNameLabel.Text = fileNameEdit.Text = Path.GetFileName(path);
            documentPath = path;
            // Stays default until a run completes, so the Results button does nothing for a file
            // that failed to open or check.
            checkedRoots = default;

            try
            {
                // This open is only for the labels; the document is disposed before any check
                // runs.
                using (var document = PdfDocument.OpenFile(path))
                    ShowDocument(document, new FileInfo(path).Length);
            }
            catch (DecodeException)
            {
                // A file that cannot be decoded gets its own message, and the checks are not
                // started.
                summaryLabel.Text = Resources.MainForm_OpenDocument_Corrupted_PDF_document;
                return;
            }
            catch (Exception)
            {
                // Any other failure to open gets the general message and also stops here.
                summaryLabel.Text = Resources.MainForm_OpenDocument_;
                return;
            }

            var pdfUa = CheckSetFactory.CreateEmpty();
            var wcag = CheckSetFactory.CreateWithContext(new RasterizerFactories.PdfRasterizerFactory());
            var quality = CheckSetFactory.CreateDefault();
            // The three sets are kept in their own variables so their results can be read apart
            // after the root runs them all together in one pass.
            var root = (CheckSet) CheckSetFactory.CreateWithChecks(Application.ProductName, pdfUa, wcag, quality);
            try
            {
                // The run cannot be cancelled from this window; awaiting it lets the window keep
                // handling events while the checks run.
                await root.ExecuteChecksAsync(path, CancellationToken.None);
            }
            catch (DecodeException)
            {
                summaryLabel.Text = Resources.MainForm_OpenDocument_CheckRunnerException;
                return;
            }
            catch (Exception exception)
            {
                summaryLabel.Text = string.Format(Resources.MainForm_OpenDocument_Unexpected_error___0_, exception.Message);
                return;
            }

            // Set only after a run without an exception, so the Results window always gets results
            // from a finished run.
            checkedRoots = (pdfUa, wcag, quality, root.Terminations);
            ShowSummary(pdfUa);
            // Rows come one level below each child of the PDF/UA set, so every category of every
            // child gets its own row.
            AddCategoryRows(checkpointTreeList, pdfUa.SelectMany(profile => profile));
            // The WCAG rows lead and the quality set's children follow, which is why the WCAG
            // report counts only the leading rows.
            AddCategoryRows(resultsTree, wcag.SelectMany(principle => principle).Concat(quality));
            // A terminated check replaces the sentence ShowSummary wrote, while the counts stay.
            if (root.Terminations.Any())
                summaryLabel.Text = Resources.ErrorForm_CheckTerminated_Message;
        }

        private void ShowDocument(Documents.IDocument document, long size)
        {
            titleLabel.Text = titleEdit.Text = string.IsNullOrEmpty(document.Title) ? Resources.MainForm_ReadTitle__no_title_ : document.Title;
            var language = document.GetLanguage();
            languageEdit.Text = string.IsNullOrEmpty(language) ? Resources.MainForm_ReadLanguage__no_language_ : language;
            // A document with no structure tree root gives null kids, which counts as no tags.
            var tags = CountTags(document.GetNativeHandle().GetStructTreeRoot()?.Kids);
            tagsEdit.Text = tags == 0 ? Resources.MainForm_ReadTagsCount__no_tags_ : tags.ToString(CultureInfo.CurrentCulture);
            pagesEdit.Text = document.Pages.Count.ToString(CultureInfo.CurrentCulture);
            sizeEdit.Text = size.ToString(CultureInfo.CurrentCulture);
        }

        private static int CountTags(StructureTree.IStructElementList kids)
        {
            // Only structure elements are counted, at every depth: a list of 2 elements, one of
            // which has 3 element children, counts 5.
            return kids == null ? 0 : kids.OfType<ElementTypes.StructureElement>().Sum(element => 1 + CountTags(element.Kids));
        }

        /// <summary>
        /// The PDF/UA result: the counts, and the sentence for the worst outcome.
        /// </summary>
        private void ShowSummary(ICheck pdfUa)
        {
            passedLabel.Text = pdfUa.PassedCount.ToString(CultureInfo.CurrentCulture);
            warnedLabel.Text = pdfUa.WarnedCount.ToString(CultureInfo.CurrentCulture);
            failedLabel.Text = pdfUa.FailedCount.ToString(CultureInfo.CurrentCulture);
            // Failure outranks warnings: 0 failed and 1 warned shows Warned; 1 failed and 5 warned
            // shows Failed.
            if (pdfUa.FailedCount != 0)
            {
                resultLabel.Text = Resources.ExecutionContext_CheckCompleted_Failed;
                summaryLabel.Text = Resources.ExecutionContext_CheckCompleted_This_PDF_file_is_not_PDF_UA_compliant_;
            }
            else if (pdfUa.WarnedCount != 0)
            {
                resultLabel.Text = Resources.ExecutionContext_CheckCompleted_Warned;
                summaryLabel.Text = Resources.ExecutionContext_CheckCompleted_It_s_possible_that_some_PDF_UA_requirements_aren_t_met_;
            }
            else
            {
                resultLabel.Text = Resources.ExecutionContext_CheckCompleted_Passed;
                summaryLabel.Text = Resources.ExecutionContext_CheckCompleted_All_automatically_checkable_PDF_UA_requirements_are_met_;
            }
        }

        /// <summary>
        /// One row per category: its caption and its passed, warned and failed counts, with its
        /// record as the row's tag.
        /// </summary>
        private static void AddCategoryRows(TreeList tree, System.Collections.Generic.IEnumerable<ICheck> categories)
        {
            foreach (var category in categories)
            {
                var record = new WELRENIX.SummaryRecord(category.Id, category.Caption)
                {
                    PassedCount = category.PassedCount,
                    WarnedCount = category.WarnedCount,
                    FailedCount = category.FailedCount
                };
                var node = tree.Nodes.Add(new object[] { record.Caption, record.PassedCount, record.WarnedCount, record.FailedCount });
                // The record in the tag is what the Results button and the reports read back from
                // the row.
                node.Tag = record;
            }
        }
    }
}
