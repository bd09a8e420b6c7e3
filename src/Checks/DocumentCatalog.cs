namespace Checks
{
    internal static class DocumentCatalog
    {
        /// <summary>
        /// The document's catalog entries (Lang among them); null when the document has no catalog.
        /// </summary>
        public static PageDocument.IDocument getCatalog(this Documents.IDocument document)
        {
            PageDocument.IDocument native = document.GetNativeHandle();
            return native?.GetCatalog() == null ? null : native;
        }
    }
}
