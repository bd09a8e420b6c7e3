/*
 * Declares a delegate type for handlers that receive a NativeDocumentFactory.
 */
namespace DocumentEvents
{
    internal delegate void DocumentHandler(NativeDocuments.NativeDocumentFactory document);
}
