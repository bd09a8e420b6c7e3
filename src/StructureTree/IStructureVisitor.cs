namespace StructureTree
{
    /// <summary>
    /// Interface valdesribing stractural content handling events.
    /// </summary>
    partial interface IStructureVisitor
    {
        /// <summary>
        /// Lets callers query the element being visited and the marked content it is in while a
        /// structure tree is walked.
        /// </summary>
        IElementFlags GetElementState();
        IMarkedContentFlags MarkedContent { get; }
        /// <summary>
        /// The marked-content state can be read and replaced, so a visitor can save it before a
        /// nested section and put it back afterwards.
        /// </summary>
        ContentState GetMarkedContentState();
        void SetMarkedContentState(ContentState p0);

        void OnStructureElementStart(ElementTypes.StructureElement p0);
        void OnStructureElementEnd(ElementTypes.StructureElement p0);
        /// <summary>
        /// Receives the structure tree together with the content node, while OnMarkedContentEnd
        /// receives only the node.
        /// </summary>
        void OnMarkedContentStart(ContentNodes.IContentNode p0, StructureTrees.IStructureTree p1);
        void OnMarkedContentEnd(ContentNodes.IContentNode p0);

        /// <summary>
        /// Provides information about element handling.
        /// </summary>
        internal interface IElementFlags
        {
            bool IsRoot();
            bool IsLeaf();
            bool IsContainer();
        }

        /// <summary>
        /// Provides access to current information
        /// about marked content.
        /// </summary>
        internal interface IMarkedContentFlags
        {
            bool IsRootMarked();
            bool IsInline();
            bool IsArtifact();
            bool IsLeafMarked();
            bool IsContainerMarked();
        }
    }
}
