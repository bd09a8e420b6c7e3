using System.IO;
using Checks;
using FENREZA.Matterhorn.Properties;

namespace QualityChecks
{
    /// <summary>
    /// Document title is not generated: warns when the title is a file name or a path, as tools
    /// write when the author gave none.
    /// </summary>
    class DocumentTitleIsNotGeneratedCheck : PdfCheckBase
    {
        public override void OnDocumentStart()
        {
            var title = CurrentDocument.Title?.Trim();
            // A missing title is the PDF/UA title check's concern.
            if (string.IsNullOrEmpty(title)) return;

            if (title.IndexOfAny(new[] { '/', '\\' }) >= 0 || Path.GetExtension(title).Length > 1 && !title.Contains(" "))
                AddWarning(Resources.CheckWarningDocumentTitleIsFilenameOrPath, -1, null, null);
            else
                Pass();
        }

        public override string Id => "CheckDocumentTitleIsNotGenerated";
        public override string Caption => Resources.CheckCaptionDocumentTitleIsNotGenerated;
    }
}
