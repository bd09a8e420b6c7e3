/*
 * Declares a page of the document wrapper: the native page, its content read under three names,
 * the page boxes, rotation, parent-tree key, and Invalidate to drop what was read. Page2 forwards
 * most of these to the native page.
 */
using System;

namespace PageNodes
{
    internal interface IPageNode : IDisposable
    {
        KeyTypes.KeyValue GetPageReference();
        int Index { get; }
        ObjectReferences.IObjectReference GetKeyObject();
        ObjectReferences.IObjectReference GetTransform();
        ObjectReferences.IObjectReference GetReference();
        ErrorKinds.Rectangle2 MediaBox { get; set; }
        ErrorKinds.Rectangle2 CropBox { get; set; }
        ErrorKinds.Rectangle2 BleedBox { get; set; }
        ErrorKinds.Rectangle2 TrimBox { get; set; }
        ErrorKinds.Rectangle2 ArtBox { get; set; }
        int Rotate { get; set; }
        int? StructParents { get; set; }
        DocumentTree.TreeNode Parent { get; set; }
        void Invalidate();
    }
}
