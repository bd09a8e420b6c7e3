/// <summary>
/// The names the optional-content and file-specification checks use on the way from the document
/// to its trailer.
/// </summary>
internal static class DocumentModelExtensions
{
    public static PageDocument.IDocument GetModel(this Documents.IDocument document) => document.GetNativeHandle();
}
