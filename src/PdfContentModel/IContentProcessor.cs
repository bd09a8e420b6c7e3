/*
 * Declares operand and operator queries over content-stream elements, many taking a
 * StructureElement together with a RoleEntry that qualifies how it is read. The members fall into
 * three groups: classifiers that test an element or a name, readers that return an operand as
 * text, a count, indexes or a rectangle, and builders that return a new or altered
 * StructureElement. Some results are nullable or come through an out parameter, so callers must
 * handle an absent or extra value.
 */
using System;
using Placement = LayoutAttributes;
using PageContents = ContentRoots;

namespace PdfContentModel
{
    using Tables = TableAttributes;

    interface IContentProcessor
    {
        string ReadTextOperand(StructureElements.IStructureElement p0, RoleMapping.RoleEntry p1);

        string ReadNameOperand(StructureElements.IStructureElement p0, RoleMapping.RoleEntry p1);

        bool IsFontOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        string ResolveFontName(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        string ResolveColorSpace(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        string GetOperatorName(ElementTypes.StructureElement p0);

        bool IsInlineImageKey(string p0);

        bool IsShadingOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        bool IsXObjectOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        bool IsTextOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        bool IsGraphicsStateOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        bool IsMarkedContentOperator(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);

        /// <summary>
        /// These name checks take a plain string rather than an element, so they can be applied to
        /// a key or resource name before any element exists.
        /// </summary>
        bool IsKnownOperatorName(string p0);

        bool IsColorOperatorName(string p0);

        bool IsXObjectName(string p0);

        bool IsPatternName(string p0);

        bool IsShadingName(string p0);

        bool IsFontName(string p0);

        bool IsPropertyListName(string p0);
        ElementTypes.StructureElement TransformOperand(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        ElementTypes.StructureElement ApplyOperandFilter(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        ElementTypes.StructureElement ExtractOperand(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        /// <summary>
        /// Unlike ExtractOperand, this takes a position first and returns an extra integer through
        /// its out parameter, which the caller sees only after the call returns.
        /// </summary>
        ElementTypes.StructureElement ExtractOperandAt(int p0, ElementTypes.StructureElement p1, RoleMapping.RoleEntry p2, out int p3);
        ElementTypes.StructureElement MergeOperand(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        ElementTypes.StructureElement CloneOperand(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        int[] GetOperandIndexes(ElementTypes.StructureElement p0);
        int GetOperandCount(ElementTypes.StructureElement p0);
        bool HasOperands(ElementTypes.StructureElement p0);
        ErrorKinds.Rectangle2 ReadOperandAt(ElementTypes.StructureElement p0, int p1, Documents.IDocument p2);
        ContentNodes.IContentNode ResolveResource(RefModels.ContentItemReference p0, Documents.IDocument p1);
        bool IsInlineImageOperator(ElementTypes.StructureElement p0);
        bool IsTextShowOperator(ElementTypes.StructureElement p0);
        bool IsClipOperator(ElementTypes.StructureElement p0);
        System.Collections.Generic.HashSet<string> CollectFontNames(StructureTrees.IStructureTree p0);
        ElementTypes.StructureElement[] SplitOperands(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        ElementTypes.StructureElement[] SplitOperandGroups(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        /// <summary>
        /// Returns a two-dimensional array, whereas the split methods return flat arrays.
        /// </summary>
        ElementTypes.StructureElement[,] BuildOperandMatrix(ElementTypes.StructureElement p0, RoleMapping.RoleEntry p1);
        int GetOperandSize(ElementTypes.StructureElement p0);
        int GetOperandOffset(ElementTypes.StructureElement p0);
        /// <summary>
        /// The results are nullable, so the caller must test HasValue before reading Value, or the
        /// read throws.
        /// </summary>
        System.Nullable<Placement.PlacementMode> GetOptionalNumber(ElementTypes.StructureElement p0);
        System.Nullable<Tables.TableScope> GetOptionalInteger(ElementTypes.StructureElement p0);
        /// <summary>
        /// Both create an element from raw bytes, one seeded from a PageContent and the other from
        /// an existing element.
        /// </summary>
        ElementTypes.StructureElement CreateFromBytes(PageContents.PageContent p0, byte[] p1);
        ElementTypes.StructureElement CreateFromBytesCopy(ElementTypes.StructureElement p0, byte[] p1);
        ElementTypes.StructureElement WithOperandName(ElementTypes.StructureElement p0, string p1, RoleMapping.RoleEntry p2);
    }
}
