using System;
using System.Collections.Generic;

namespace ObjectModel
{
    internal interface IValueAccessor : bA18BUjpgIqeOWRZMCS.DPKS3LjOGNHUux2Kvk1
    {
        EmPoBeDwC2fd5QEBZ7G.uWuDTvD7oZqXfIKgQSD GetValue();
        void SetValue(EmPoBeDwC2fd5QEBZ7G.uWuDTvD7oZqXfIKgQSD value);
    }
}

namespace Callbacks
{
    /// <summary>
    /// Callback invoked with a form XObject.
    /// </summary>
    internal delegate void FormXObjectCallback(THmLGhpEdo39eLb53kn.dNo7cQpL3YxU4u0Qmi6 formXObject);
}

namespace Transforms
{
    internal interface ITransformable : bA18BUjpgIqeOWRZMCS.DPKS3LjOGNHUux2Kvk1
    {
        V4aihxRk3J6ZlugacKt.zEBZZYRr1hxnQcqJGx7 GetTransformMatrix();
        zKEbSeDvSPZyQlvym0R.ContentStream2 GetClipPath();
        KJm9Tq5SQSEeBxA2vGM.Matrix Matrix { get; }
        mOFslHnyeYBdDTyOcb3.GraphicsOpacity GetBounds();
        void UpdateGraphicsState();
        void Reset();
    }
}

namespace SortedMaps
{
    internal interface ISortedMap<TKey, TValue>
    {
        /// <summary>
        /// KeyValuePair is a struct, so this cannot return null when no key qualifies. A default
        /// pair comes back instead, and callers must tell it apart from a real entry. The inclusive
        /// flag decides whether an entry equal to the key counts as a match.
        /// </summary>
        KeyValuePair<TKey, TValue> FindNext(IComparable<TKey> key, bool inclusive);
        /// <summary>
        /// Mirrors FindNext but searches toward smaller keys. Its not-found result is the same
        /// default pair.
        /// </summary>
        KeyValuePair<TKey, TValue> FindPrev(IComparable<TKey> key, bool inclusive);
        IEnumerable<KeyValuePair<TKey, TValue>> ScanForward(Comparison.IKeyComparer<TKey> range);
        IEnumerable<KeyValuePair<TKey, TValue>> ScanBackward(Comparison.IKeyComparer<TKey> range);
    }
}

namespace Rendering
{
    internal interface IPageRenderer : IDisposable
    {
        /// <summary>
        /// SKBitmap wraps native memory and is IDisposable. Each returned bitmap has to be disposed
        /// apart from the renderer itself.
        /// </summary>
        SkiaSharp.SKBitmap RenderPage(int pageIndex);
    }
}

namespace Validation2
{
    internal interface IContentChecker
    {
        /// <summary>
        /// roleToSkip defaults to null, and the role mapping is passed explicitly, so callers can
        /// resolve roles against any role map.
        /// </summary>
        IEnumerable<string> GetStructRoles(ElementTypes.StructureElement element, RoleMapping.RoleEntry roleMap, string roleToSkip = null);
        E16WebV9K18qBj8PGfF.PlacementMode? GetOptionalKind(ElementTypes.StructureElement element);
        PageTreeNodes.IPageNode FindAncestor(rA3MfH4R0EFk1c31C7iM.IDocumentParserListener listener, ElementTypes.StructureElement element);
        feQFtAo2ZeaKRWh9iVy2.DecryptionContext GetAttributeOwner(Documents.IDocument document);
        /// <summary>
        /// There are two ResolveElement overloads: this one maps an annotation to its structure
        /// element, and the other maps a content item.
        /// </summary>
        ElementTypes.StructureElement ResolveElement(rKg1RerDTUmByO4W1Gg.AnnotationDictionary annotation, Documents.IDocument document);
        bool IsValidRole(Documents.IDocument document);
        bool IsReferenced(herJpUjahYtgTvSqrxu.PageItem item);
        ElementTypes.StructureElement ResolveElement(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content, Documents.IDocument document);
        bool MatchesSpec(R77rJ6VJhaWIEN5QkrC.PaddingBox box, ErrorKinds.Rectangle2 rectangle);
        int CompareNames(string first, string second);
        bool IsReferenced(ElementTypes.StructureElement element, PageNodes.IPageNode page);
        bool IsLeafNode(ElementTypes.StructureElement element);
        bool IsRootNode(ElementTypes.StructureElement element);
        bool IsOrphan(ElementTypes.StructureElement element);
        bool IsDetached(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content);
        bool IsVisibleElement(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content);
        ValueTuple<BsSvKk7Q19Z876cmPVn.hjE7QM76SHVucclo7R7, bool> CollectDestinations(cTH4nW7IlJCVtnU3fi5.PMY3CO7b7QLjUEXXEet document, N5jjhbwd7DyIm5gWQCG.fXlWMjwkMOQLR2bpm17 destinations);
    }
}

namespace Buffers
{
    /// <summary>
    /// Count is a ushort, so it can never exceed 65535. Nothing in this struct keeps it equal to
    /// Values.Length, so the two can differ.
    /// </summary>
    internal struct ShortBuffer
    {
        public ushort Count;
        public ushort[] Values;
    }
}

namespace PageCollections
{
    /// <summary>
    /// The collection is IDisposable, so disposing the owning document's pages should go through
    /// it. Add and Remove take Page2, while the indexer yields IPageNode.
    /// </summary>
    internal interface IPageCollection : IEnumerable<PageNodes.IPageNode>, IDisposable
    {
        event PageEvents.PageEventHandler PageChanged;
        int Count { get; }
        void Add(PageModel.Page2 page);
        void Remove(PageModel.Page2 page);
        PageNodes.IPageNode this[int index] { get; }
    }
}

namespace ContentNodes
{
    internal interface IContentNode
    {
        string Tag { get; set; }
        bool IsMarkedContent { get; }
        /// <summary>
        /// Nullable because a node need not carry a marked-content id. Null means no id, and it is
        /// distinct from an id of zero.
        /// </summary>
        int? MCID { get; set; }
        i2O1SIXUMYORNeIniGO.ITagAttributes GetAttributeSet();
        string UnicodeText { get; }
        oq3N15hgM2aRO7RONHX.ItemReference GetBounds();
        ErrorKinds.Rectangle2 GetRectangle();
        bool IsArtifact();
        ObjectKinds.ElementCollection GetResources();
        herJpUjahYtgTvSqrxu.PageItem GetParentNode();
        bool HasAlternateText();
        hPBEGyhyuwrcxuPYAek.yeiXXlhTHitwXSDdutQ GetGraphicsState();
        ObjectKinds.ElementCollection GetDrawingResources();
        ObjectReferences.IObjectReference GetTransform();
        int GetStructureDepth();
        /// <summary>
        /// Null means the node has no StructParents entry, which is distinct from an entry of zero.
        /// </summary>
        int? StructParents { get; }
        int Count { get; }
        bool ContainsNode(StructureTrees.IStructureTree tree);
        ElementTypes.StructureElement GetNodeAt(StructureTrees.IStructureTree tree);
        bool Remove();
        void Remove(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        Mjgjcwxxo2ekXKnnHNI.u5YKeDxfZbtFiXk4xil GetChildren();
        bool HasNode(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        R4YXcifaiRrPkjP3Y6B.ElementChild GetFirstNode();
        event cYmrZ3fDjS3SM5wbArq.iACmIKfQAOJvWHHmNX9 ContentChanged;
        void Add(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        void OnContentChanged(ObjectKinds.ElementCollection elements);
        void AddRange(IEnumerable<R4YXcifaiRrPkjP3Y6B.ElementChild> elements);
        void Insert(int index, R4YXcifaiRrPkjP3Y6B.ElementChild element);
        void Insert(int index, IEnumerable<R4YXcifaiRrPkjP3Y6B.ElementChild> elements);
        void RemoveAt(int index);
        void CacheIndices();
        int IndexOf(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        void Clear();
        /// <summary>
        /// The overloads add an optional comparer and an includePartial flag. The shorter forms
        /// leave those choices to the implementation.
        /// </summary>
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelectionByFrame(oq3N15hgM2aRO7RONHX.ItemReference reference, umx5MpKKTDmjeDsMLAY.FgQbanKDUIMxX7y1eNT frame, xl1TF6J5bZlR17r6lnI.IMatcher matcher);
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelectionByFrame(oq3N15hgM2aRO7RONHX.ItemReference reference, umx5MpKKTDmjeDsMLAY.FgQbanKDUIMxX7y1eNT frame, xl1TF6J5bZlR17r6lnI.IMatcher matcher, bool includePartial);
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelectionByFrame(oq3N15hgM2aRO7RONHX.ItemReference reference, umx5MpKKTDmjeDsMLAY.FgQbanKDUIMxX7y1eNT frame, xl1TF6J5bZlR17r6lnI.IMatcher matcher, lAQt41JQ9HPX97G4tws.IComparer comparer);
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelectionByFrame(oq3N15hgM2aRO7RONHX.ItemReference reference, umx5MpKKTDmjeDsMLAY.FgQbanKDUIMxX7y1eNT frame, xl1TF6J5bZlR17r6lnI.IMatcher matcher, lAQt41JQ9HPX97G4tws.IComparer comparer, bool includePartial);
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelection(xl1TF6J5bZlR17r6lnI.IMatcher matcher);
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 GetSelection(xl1TF6J5bZlR17r6lnI.IMatcher matcher, lAQt41JQ9HPX97G4tws.IComparer comparer);
        /// <summary>
        /// includeNested decides whether children of the selected nodes are taken as well.
        /// </summary>
        HVG8WvxVkV23JNu7Gb0.ijoGCyxEcMreajB19F6 SelectAll(bool includeNested);
        void CacheTotalNodeCountBefore();
        int GetTotalNodeCountBefore(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        int GetTotalNodeCount();
        /// <summary>
        /// With recursive set, detaching also reaches descendant nodes.
        /// </summary>
        void Detach(bool recursive);
        bool HasVisibleContent();
    }
}

namespace Handlers
{
    /// <summary>
    /// Callback that receives an array together with an index into it.
    /// </summary>
    internal delegate void ArrayIndexCallback(Vk5APtzjDgRPwlO5CHL.WidthArray array, int index);
}

namespace Comparison
{
    /// <summary>
    /// Describes a key range by a lower and an upper bound plus a per-key test. A scan can stop at
    /// a bound, and Matches still filters keys that lie inside the bounds.
    /// </summary>
    internal interface IKeyComparer<T>
    {
        bool Matches(T key);
        IComparable<T> GetLowerBound();
        IComparable<T> GetUpperBound();
    }
}

namespace StructNodes
{
    internal interface IStructNode
    {
        oq3N15hgM2aRO7RONHX.ItemReference GetBounds();
        ErrorKinds.Rectangle2 GetRectangle();
        bool IsArtifact();
        bool IsEmpty();
        ObjectKinds.ElementCollection GetResources();
        fIYL5sGmbjJ55o38OWZ.ElementSource GetFontInfo();
        ObjectKinds.ElementCollection GetDrawingResources();
        ObjectReferences.IObjectReference GetTransform();
        int GetStructureDepth();
        int? StructParents { get; }
        Mjgjcwxxo2ekXKnnHNI.u5YKeDxfZbtFiXk4xil GetChildren();
        bool HasNode(R4YXcifaiRrPkjP3Y6B.ElementChild element);
        R4YXcifaiRrPkjP3Y6B.ElementChild GetFirstNode();
    }
}

namespace ParentTracking
{
    internal interface IParentTracked
    {
        int? StructParents { get; set; }
    }
}

namespace Tables
{
    internal static class CrcTables
    {
        /// <summary>
        /// The readonly modifier fixes only the array references. Elements of these shared tables
        /// can still be overwritten at runtime, and every reader would see the change.
        /// </summary>
        public static readonly uint[] TableOne;
        public static readonly uint[] TableTwo;
        public static readonly uint[] TableThree;
        public static readonly uint[] TableFour;
        public static readonly uint[] TableFive;
    }
}

namespace PageNodes
{
    internal interface IPageNode : IDisposable
    {
        event tg3Stf0puc9BpSwVhuY.PageAction ContentChanged;
        c9V5IZXs0QVhJSFtxuS.PageObject GetPageReference();
        int Index { get; }
        ObjectReferences.IObjectReference GetKeyObject();
        bool IsPageVisible();
        /// <summary>
        /// Each page box is settable on its own. Nothing here ties CropBox, BleedBox, TrimBox or
        /// ArtBox to MediaBox.
        /// </summary>
        ErrorKinds.Rectangle2 MediaBox { get; set; }
        ErrorKinds.Rectangle2 CropBox { get; set; }
        ErrorKinds.Rectangle2 BleedBox { get; set; }
        ErrorKinds.Rectangle2 TrimBox { get; set; }
        ErrorKinds.Rectangle2 ArtBox { get; set; }
        /// <summary>
        /// Page rotation is held as a plain int. Nothing in this interface limits it to particular
        /// values.
        /// </summary>
        int Rotate { get; set; }
        int? StructParents { get; set; }
        JvmFITpZLI93vrPo6b1.TreeNode Parent { get; set; }
        bool HasAncestor(V4aihxRk3J6ZlugacKt.zEBZZYRr1hxnQcqJGx7 resources);
        void Invalidate();
        void Reset();
        void Flush();
    }
}

namespace Records
{
    /// <summary>
    /// Codes and Entries are parallel arrays held as separate fields. Nothing here forces them to
    /// the same length.
    /// </summary>
    internal struct FontTableEntry
    {
        public ushort[] Codes;
        public Geometry2.Point2[] Entries;
    }
}

namespace Documents
{
    internal interface IDocument : IDisposable
    {
        event iXofQvpCXu3Ta6OBlCa.PageEventHandler PageChanged;
        PageDocument.IDocument GetNativeHandle();
        PageCollections.IPageCollection Pages { get; }
        string GetCustomValue();
        void SetCustomValue(string value);
        string Author { get; }
        string Subject { get; }
        string Keywords { get; }
        string Creator { get; }
        string Producer { get; }
        BE6nIu6gxcXmKv9Lbhl.PdfVersion Version { get; }
        string GetLanguage();
        string GetIdentifier();
        /// <summary>
        /// Both dates are nullable, because a document need not carry either date. Check HasValue
        /// before using them.
        /// </summary>
        DateTimeOffset? CreationDate { get; }
        DateTimeOffset? GetModificationDate();
        string Title { get; }
        JvmFITpZLI93vrPo6b1.TreeNode Parent { get; set; }
        void Save(string path);
        void Save(System.IO.Stream stream);
        /// <summary>
        /// Parameterless Save overloads name no target path or stream.
        /// </summary>
        void Save();
        void Save(string path, oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Save(System.IO.Stream stream, oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Save(oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Close();
        /// <summary>
        /// Kept separate from the Save overloads.
        /// </summary>
        void PrepareForSave();
    }
}
