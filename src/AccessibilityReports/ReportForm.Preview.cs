using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using PdfDocuments;
using PdfTagExport;
using PreviewWaitForms;
using WebViewHost;
using Resources = WELRENIX.Properties.Resources;

namespace AccessibilityReports
{
    /// <summary>
    /// The screen-reader preview: the opened document's tag tree written as a page and shown in
    /// its own window.
    /// </summary>
    internal partial class ReportForm
    {
        /// <summary>
        /// The file the Open path opened; null until then.
        /// </summary>
        private string documentPath;

        private void InitializePreviewButton()
        {
            AddButton("Preview", PreviewButton_Click);
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            if (documentPath != null)
                ShowPreview(documentPath);
        }

        /// <summary>
        /// Writes the document's tag tree as HTML in a temporary folder while the wait form shows,
        /// then shows the page. Without a browser runtime, the message says to install it instead.
        /// </summary>
        internal WebViewForm ShowPreview(string path)
        {
            string fileName;
            using (var wait = new ProgressWaitForm())
            {
                wait.Show(this);
                wait.Refresh();
                using (var document = PdfDocument.OpenFile(path))
                    fileName = new TaggedPdfExporter(path, document).Export().fileName;
            }

            WebViewForm preview;
            try
            {
                preview = new WebViewForm();
            }
            catch (AggregateException exception) when (exception.InnerException is WebView2RuntimeNotFoundException)
            {
                MessageBox.Show(this, Resources.MainForm_WebView2InstallationFailed_Text, Resources.WindowCaptionPreview, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            preview.Text = Resources.WindowCaptionPreview;
            preview.Navigate(new Uri(fileName));
            preview.Show(this);
            return preview;
        }
    }
}
