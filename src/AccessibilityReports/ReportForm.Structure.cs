using System;
using System.IO;
using System.Windows.Forms;
using App.Documents.Views;
using DecodeErrors;
using PdfDocuments;
using Resources = WELRENIX.Properties.Resources;

namespace AccessibilityReports
{
    /// <summary>
    /// The structure view: the opened document's tag tree, pages, role map and properties, with
    /// the selected part highlighted on its page.
    /// </summary>
    internal partial class ReportForm
    {
        partial void InitializeStructureButton()
        {
            AddButton("Structure", StructureButton_Click);
        }

        private void StructureButton_Click(object sender, EventArgs e)
        {
            if (documentPath != null)
                ShowStructure(documentPath);
        }

        /// <summary>
        /// Opens the file again, with its pages for the preview, and shows its structure; a file
        /// that can't be read leaves the message instead. The window keeps both until it closes.
        /// </summary>
        internal StructuralViewForm ShowStructure(string path)
        {
            Documents.IDocument document;
            PageLayout layout;
            try
            {
                document = PdfDocument.OpenFile(path);
                using (var stream = File.OpenRead(path))
                    layout = new PageLayout(stream);
            }
            catch (DecodeException)
            {
                MessageBox.Show(this, Resources.MainForm_buttonStructuralView_Click_PDF_not_parsable_, Resources.MainForm_buttonStructuralView_Click_Parsing_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            var structure = new StructuralViewForm(document, layout);
            structure.FormClosed += (closed, e) =>
            {
                layout.Dispose();
                document.Dispose();
            };
            structure.Show(this);
            return structure;
        }
    }
}
