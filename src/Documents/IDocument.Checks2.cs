/// <summary>
/// The names the optional-content and file-specification checks use on the way from the document
/// to its trailer.
/// </summary>
internal static class DocumentModelExtensions
{
    public static PageDocument.IDocument GetModel(this Documents.IDocument document) => document.GetNativeHandle();

    public static PageDocument.IDocument t524ctrlB6i(this Documents.IDocument document) => GetModel(document);

    public static PdfParsing.PdfCrossReferenceReader IHI4i11CfyN(this PageDocument.IDocument document) => document.GetReader();
}
