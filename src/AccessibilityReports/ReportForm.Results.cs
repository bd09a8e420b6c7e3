using System;
using System.Collections.Generic;
using System.IO;
using ChildTraversal;
using DevExpress.XtraEditors;
using Reporting;
using ResultsViewer;

namespace AccessibilityReports
{
    /// <summary>
    /// The results window: every check and issue of the last run, with a page preview.
    /// </summary>
    internal partial class ReportForm
    {
        private readonly SimpleButton resultsButton = new SimpleButton();

        /// <summary>
        /// The roots the Open path checked and the run's terminations; default until a run ends.
        /// </summary>
        private (IChildNodeSequence pdfUa, IChildNodeSequence wcag, IChildNodeSequence quality, IEnumerable<Exception> terminations) checkedRoots;

        partial void InitializeResultsButton()
        {
            resultsButton.Text = "Results";
            resultsButton.AutoSize = true;
            resultsButton.Click += ResultsButton_Click;
            buttonPanel.Controls.Add(resultsButton);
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
        internal ResultsForm ShowResults()
        {
            var selected = (ActiveControl == resultsTree ? resultsTree : checkpointTreeList).FocusedNode?.Tag as WELRENIX.SummaryRecord;
            PageLayout layout;
            using (var file = File.OpenRead(documentPath))
                layout = new PageLayout(file);
            var results = new ResultsForm(new[]
            {
                (checkedRoots.pdfUa, ToolCategory.PdfUa, 2),
                (checkedRoots.wcag, ToolCategory.Wcag, 1),
                (checkedRoots.quality, ToolCategory.Quality, 1)
            }, checkedRoots.terminations, layout, selected?.Id);
            results.FormClosed += (sender, e) => layout.Dispose();
            results.Show(this);
            return results;
        }
    }
}
