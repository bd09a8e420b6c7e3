/// <summary>
/// The name the optional-content checks use for the document's native model.
/// </summary>
internal static class DocumentModelExtensions
{
    public static PageDocument.IDocument GetModel(this Documents.IDocument document) => document.GetNativeHandle();
}
