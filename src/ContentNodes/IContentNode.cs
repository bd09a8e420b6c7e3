
/*
 * A page-content node as the checks see it. It carries the marked-content identity that ties it to
 * the structure tree, plus the text and geometry that issues report. It also holds an editable
 * list of child elements. ContainsNode and GetNodeAt resolve the node against a given structure
 * tree rather than one fixed tree.
 */
namespace ContentNodes
{
    internal interface IContentNode
    {
        string Tag { get; set; }
        bool IsMarkedContent { get; }
        int? MCID { get; set; }
        TagAttributes.ITagAttributes GetAttributeSet();
        string UnicodeText { get; }
        ErrorKinds.Rectangle2 GetBounds();
        ErrorKinds.Rectangle2 GetRectangle();
        /// <summary>
        /// The bounds of what shows of the node: each element cut to its clip; null when nothing shows.
        /// </summary>
        ErrorKinds.Rectangle2 GetBoundingBox();
        bool IsArtifact();
        ObjectKinds.ElementCollection GetResources();
        PageItems.PageItem GetParentNode();
        bool HasAlternateText();
        ObjectReferences.IObjectReference GetTransform();
        int? StructParents { get; }
        int Count { get; }
        bool ContainsNode(StructureTrees.IStructureTree tree);
        ElementTypes.StructureElement GetNodeAt(StructureTrees.IStructureTree tree);
        void Remove(ElementChildren.ElementChild element);
        void Add(ElementChildren.ElementChild element);
        void Insert(int index, ElementChildren.ElementChild element);
        void RemoveAt(int index);
        int IndexOf(ElementChildren.ElementChild element);
        void Clear();
    }
}
