using System.Collections.Generic;
using System.IO;
using CharacterCodes;
using ContentStreamReading;
using DictionaryTypes;
using Document.Names;
using ElementChildren;
using FormElements;
using GraphicsStates;
using ImageElements;
using ObjectKinds;
using OperatorDispatch;
using PageItems;
using PathElements;
using PostScriptElements;
using RenderContexts;
using ResourceModels;
using ShadingElements;
using TextElements;
using MarkedContentProperties = ContentOperations.ContentOperation;

namespace ContentStream.Operators
{
    /// <summary>
    /// The device that turns a content stream into its element tree: each element goes into the
    /// innermost open marked-content sequence, and a form XObject's content is read, with the
    /// state it was drawn in, into a context of its own under the form's element.
    /// </summary>
    internal class ElementTreeBuilder : ContentOperatorBase
    {
        private readonly Stack<ElementCollection> containers = new Stack<ElementCollection>();

        public ElementTreeBuilder(ResourceDictionary resources, int? structParents) : base(resources, structParents)
        {
            containers.Push(documentContext.GetObject());
        }

        private ElementTreeBuilder(ResourceDictionary resources, int? structParents, GraphicsState initialState) : base(resources, structParents, initialState)
        {
            containers.Push(documentContext.GetObject());
        }

        public RenderContext Context => documentContext;

        /// <summary>
        /// Reads and runs one content stream; the elements are under the context's GetObject.
        /// </summary>
        public static RenderContext Interpret(Stream content, ResourceDictionary resources, int? structParents)
        {
            ElementTreeBuilder builder = new ElementTreeBuilder(resources, structParents);
            ContentProcessor.GetInstance().Process(ContentStreamReader.ReadOperations(content), builder);
            // What was read is the content as it stands, not a change of it.
            builder.Context.IsModified = false;
            return builder.Context;
        }

        /// <summary>
        /// BDC with a property list in the stream.
        /// </summary>
        public override void BeginMarkedContentWithProperties(NameObject name, DictionaryObject dictionary) => Open(new PageItem(documentContext, name.Name, dictionary));

        /// <summary>
        /// BDC naming a property list of the resources.
        /// </summary>
        public override void BeginMarkedContentWithProperties(NameObject name, NameObject value) => Open(new PageItem(documentContext, name.Name, resources.GetProperties(value.Symbol)));

        /// <summary>
        /// BMC.
        /// </summary>
        public override void BeginMarkedContent(NameObject name) => Open(new PageItem(documentContext, name.Name));

        /// <summary>
        /// EMC closes the innermost sequence; one without its BMC or BDC is left alone.
        /// </summary>
        public override void EndMarkedContent()
        {
            if (containers.Count > 1)
                containers.Pop();
        }

        public override void BeginCompatibilitySection()
        {
        }

        public override void EndCompatibilitySection()
        {
        }

        public override void MoveTextPosition(CharacterCodeValue x, CharacterCodeValue y)
        {
        }

        public override void ConcatenateMatrix(CharacterCodeValue m11, CharacterCodeValue m12, CharacterCodeValue m21, CharacterCodeValue m22, CharacterCodeValue offsetX, CharacterCodeValue offsetY)
        {
        }

        public override void MarkPointWithProperties(NameObject name, DictionaryObject dictionary)
        {
        }

        public override void MarkPointWithProperties(NameObject name, NameObject value)
        {
        }

        public override void MarkPoint(NameObject tag)
        {
        }

        public override void HandleUnknownOperator(MarkedContentProperties properties)
        {
        }

        public override void EndContent()
        {
        }

        public override void DrawText(ColoredElement element) => Add(element);

        public override void DrawPath(PathElement element) => Add(element);

        public override void DrawImage(ImageElement element) => Add(element);

        public override void DrawPostScript(PostScriptElement element) => Add(element);

        public override void DrawShading(ShadingElement element) => Add(element);

        /// <summary>
        /// The form's content is drawn with the form matrix in front of the current transform,
        /// from its own resources (or these, when it has none) and its own StructParents.
        /// </summary>
        public override void DrawForm(WatermarkPainter painter)
        {
            Add(painter);
            GraphicsState state = painter.GroupState;
            state.Transform = painter.Form.GetMatrix() * state.Transform;
            DictionaryObject formResources = painter.Form.GetResources();
            ElementTreeBuilder form = new ElementTreeBuilder(formResources == null ? resources : new ResourceDictionary(formResources), painter.Form.GetStructParents(), state);
            ContentProcessor.GetInstance().Process(ContentStreamReader.ReadOperations(painter.Form.Stream.GetDecodedStream()), form);
            form.Context.IsModified = false;
            painter.SetKeyObject(form.Context);
        }

        private void Open(PageItem item)
        {
            Add(item);
            containers.Push(item);
        }

        private void Add(ElementChild element) => containers.Peek().Add(element);
    }
}
