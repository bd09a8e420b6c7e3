/*
 * Declares contracts only, with no implementations. IValueAccessor and ITransformable both extend
 * the same base interface, so either can be used wherever that base is expected. IContentChecker
 * groups queries over structure elements, annotations, content objects and documents, and
 * IStructNode groups read-only queries over a node. FormXObjectCallback is a void delegate that
 * receives one form XObject.
 */
using System;
using System.Collections.Generic;

namespace ObjectModel
{
    internal interface IValueAccessor : bA18BUjpgIqeOWRZMCS.DPKS3LjOGNHUux2Kvk1
    {
        /// <summary>
        /// GetValue and SetValue use the same type, so a value read here can be passed straight
        /// back to SetValue.
        /// </summary>
        EmPoBeDwC2fd5QEBZ7G.uWuDTvD7oZqXfIKgQSD GetValue();
        void SetValue(EmPoBeDwC2fd5QEBZ7G.uWuDTvD7oZqXfIKgQSD value);
    }
}

namespace Callbacks
{
    /// <summary>
    /// Returns nothing, so a handler can only act through the object it receives or through its own
    /// state.
    /// </summary>
    internal delegate void FormXObjectCallback(THmLGhpEdo39eLb53kn.dNo7cQpL3YxU4u0Qmi6 formXObject);
}

namespace Transforms
{
    internal interface ITransformable : bA18BUjpgIqeOWRZMCS.DPKS3LjOGNHUux2Kvk1
    {
        V4aihxRk3J6ZlugacKt.zEBZZYRr1hxnQcqJGx7 GetTransformMatrix();
        zKEbSeDvSPZyQlvym0R.ContentStream2 GetClipPath();
        /// <summary>
        /// Matrix is a read-only property whose type differs from the result of GetTransformMatrix,
        /// so the two are not interchangeable.
        /// </summary>
        KJm9Tq5SQSEeBxA2vGM.Matrix Matrix { get; }
        mOFslHnyeYBdDTyOcb3.GraphicsOpacity GetBounds();
        /// <summary>
        /// Takes no arguments and returns nothing, so it can only act on the implementer's own
        /// state, as Reset does too.
        /// </summary>
        void UpdateGraphicsState();
        void Reset();
    }
}


namespace Validation2
{
    internal interface IContentChecker
    {
        /// <summary>
        /// roleToSkip defaults to null, so callers may leave it out.
        /// </summary>
        IEnumerable<string> GetStructRoles(ElementTypes.StructureElement element, RoleMapping.RoleEntry roleMap, string roleToSkip = null);
        /// <summary>
        /// The nullable result means callers must handle the case where no value is returned.
        /// </summary>
        E16WebV9K18qBj8PGfF.PlacementMode? GetOptionalKind(ElementTypes.StructureElement element);
        PageTreeNodes.IPageNode FindAncestor(rA3MfH4R0EFk1c31C7iM.IDocumentParserListener listener, ElementTypes.StructureElement element);
        Security.DecryptionContext GetAttributeOwner(Documents.IDocument document);
        /// <summary>
        /// Overloaded with the method below, which resolves from a content object instead of an
        /// annotation, both against a document.
        /// </summary>
        ElementTypes.StructureElement ResolveElement(AnnotationDictionaries.AnnotationDictionary annotation, Documents.IDocument document);
        bool IsValidRole(Documents.IDocument document);
        bool IsReferenced(PageItems.PageItem item);
        ElementTypes.StructureElement ResolveElement(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content, Documents.IDocument document);
        bool MatchesSpec(R77rJ6VJhaWIEN5QkrC.PaddingBox box, ErrorKinds.Rectangle2 rectangle);
        int CompareNames(string first, string second);
        bool IsReferenced(ElementTypes.StructureElement element, PageNodes.IPageNode page);
        bool IsLeafNode(ElementTypes.StructureElement element);
        bool IsRootNode(ElementTypes.StructureElement element);
        bool IsOrphan(ElementTypes.StructureElement element);
        bool IsDetached(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content);
        bool IsVisibleElement(TYo1qCbuLmsCWj4Qkks.vj1KCnbMG8ZSXBsg4De content);
        /// <summary>
        /// Returns a pair: a result plus a bool flag that callers read alongside it.
        /// </summary>
        ValueTuple<BsSvKk7Q19Z876cmPVn.hjE7QM76SHVucclo7R7, bool> CollectDestinations(cTH4nW7IlJCVtnU3fi5.PMY3CO7b7QLjUEXXEet document, N5jjhbwd7DyIm5gWQCG.fXlWMjwkMOQLR2bpm17 destinations);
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
        /// <summary>
        /// Nullable, so a node may have no value here.
        /// </summary>
        int? StructParents { get; }
        Mjgjcwxxo2ekXKnnHNI.u5YKeDxfZbtFiXk4xil GetChildren();
        bool HasNode(ElementChildren.ElementChild element);
        ElementChildren.ElementChild GetFirstNode();
    }
}

