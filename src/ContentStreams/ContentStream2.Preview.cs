using ContentStream.Operators;
using XObjects;
using DictionaryTypes;
using RenderContexts;
using ResourceModels;

namespace ContentStreams
{
    internal partial class ContentStream2
    {
        /// <summary>
        /// The form's content as the content layer reads it, with the form's own resources and
        /// StructParents, so its marked content is found by MCID.
        /// </summary>
        public RenderContext GetContent()
        {
            FormXObject form = GetResources();
            return ElementTreeBuilder.Interpret(stream.GetDecodedStream(), new ResourceDictionary(form.GetResources() ?? new DictionaryObject()), form.GetStructParents());
        }
    }
}
