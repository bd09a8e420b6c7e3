/*
 * Processes a list of content items against a render device.
 */
namespace Processing
{
    internal interface IContentProcessor
    {
        void Process(App.Collections.ItemList content, OperatorHandling.IRenderDevice device);
    }
}
