using ContentStream.Operators;
using RenderContexts;
using ResourceModels;

namespace ContentStreams
{
    /// <summary>
    /// A content stream other than a page's, read so its marked content can be found by MCID.
    /// </summary>
    internal class StructObjectWrapper
    {
        private readonly ContentStream2 stream;

        public StructObjectWrapper(ContentStream2 stream)
        {
            this.stream = stream;
        }

        public RenderContext GetObjectTable()
        {
            XObjects.FormXObject form = stream.GetResources();
            return ElementTreeBuilder.Interpret(form.Stream.GetDecodedStream(), new ResourceDictionary(form.GetResources() ?? new DictionaryTypes.DictionaryObject()), null);
        }
    }
}
