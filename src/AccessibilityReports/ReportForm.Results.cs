using System;
using System.Collections.Generic;
using System.IO;
using ChildTraversal;
using DevExpress.XtraTreeList;
using Reporting;
using ResultsViewer;

namespace AccessibilityReports
{
    /// <summary>
    /// The results window: every check and issue of the last run, with a page preview.
    /// </summary>
    internal partial class ReportForm
    {
        /// <summary>
        /// The roots the Open path checked and the run's terminations; default until a run ends.
        /// </summary>
        private (IChildNodeSequence pdfUa, IChildNodeSequence wcag, IChildNodeSequence quality, IEnumerable<Exception> terminations) checkedRoots;

        /// <summary>
        /// The Id of the category row last selected in either tree of the main window.
        /// </summary>
        private string selectedCategoryId;

        partial void InitializeResultsButton()
        {
            AddButton("Results", ResultsButton_Click);
            checkpointTreeList.FocusedNodeChanged += CategoryTree_FocusedNodeChanged;
            resultsTree.FocusedNodeChanged += CategoryTree_FocusedNodeChanged;
        }

        private void CategoryTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node?.Tag is WELRENIX.SummaryRecord record)
                selectedCategoryId = record.Id;
        }

        private void ResultsButton_Click(object sender, EventArgs e)
        {
            if (checkedRoots.pdfUa != null)
                ShowResults();
        }

        /// <summary>
        /// Opens each root as deep as the main window shows its rows, and focuses the category row
        /// last selected in the main window.
        /// </summary>
        private void ShowResults()
        {
            PageLayout layout;
            using (var file = File.OpenRead(documentPath))
                layout = new PageLayout(file);
            var results = new ResultsForm(new[]
            {
                (checkedRoots.pdfUa, ToolCategory.PdfUa, 2),
                (checkedRoots.wcag, ToolCategory.Wcag, 2),
                (checkedRoots.quality, ToolCategory.Quality, 1)
            }, checkedRoots.terminations, layout, selectedCategoryId);
            results.FormClosed += (sender, e) => layout.Dispose();
            results.Show(this);
        }
    }
}
