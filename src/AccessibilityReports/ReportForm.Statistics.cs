using System;
using DocumentStatistics;
using PdfDocuments;
using Resources = WELRENIX.Properties.Resources;

namespace AccessibilityReports
{
    /// <summary>
    /// The statistics window: the opened document's structure elements, form fields and
    /// annotations, counted by kind.
    /// </summary>
    internal partial class ReportForm
    {
        partial void InitializeStatisticsButton()
        {
            AddButton("Statistics", StatisticsButton_Click);
        }

        private void StatisticsButton_Click(object sender, EventArgs e)
        {
            if (documentPath != null)
                ShowStatistics();
        }

        /// <summary>
        /// The counts are taken while the form is made, so the file is closed again before it shows.
        /// </summary>
        private void ShowStatistics()
        {
            StatisticsForm statistics;
            using (var document = PdfDocument.OpenFile(documentPath))
                statistics = new StatisticsForm(document);
            statistics.Text = Resources.WindowCaptionStatistics;
            statistics.Show(this);
        }
    }
}
