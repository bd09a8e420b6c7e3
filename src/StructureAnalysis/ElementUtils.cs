using System.Linq;
using AnnotationKinds;
using ElementTypes;
using RoleMapping;
using TaggedStructure.Analysis;
using AnnotationDictionary = AnnotationDictionaries.AnnotationDictionary;
using AnnotationHolder = AnnotationModels.AnnotationHolder;

namespace StructureAnalysis
{
    /// <summary>
    /// The tag-tree questions the screen-reader preview asks of an element: how the role map
    /// resolves its type, and which kind of block it is written as. The work is
    /// StructureTreeHelper's.
    /// </summary>
    internal static class ElementUtils
    {
        /// <summary>
        /// The standard type the element stands for, or null when its type leads to none.
        /// </summary>
        public static string GetStructTagMapped(StructureElement element, RoleEntry roleMap)
        {
            return StructureTreeHelper.ResolveCustomRole(element, roleMap);
        }

        /// <summary>
        /// Headings, paragraphs, lists, tables and tables of contents.
        /// </summary>
        public static bool IsBlockContainer(StructureElement element, RoleEntry roleMap)
        {
            return StructureTreeHelper.IsBlockLevel(element, roleMap);
        }

        /// <summary>
        /// A numbered heading (the first to the sixth level).
        /// </summary>
        public static bool IsHeading(StructureElement element, RoleEntry roleMap)
        {
            return StructureTreeHelper.HasSpecialRole(element, roleMap);
        }

        /// <summary>
        /// A figure, formula or form that holds no widget annotation.
        /// </summary>
        public static bool IsIllustration(StructureElement element, RoleEntry roleMap)
        {
            return StructureTreeHelper.IsSpanLevel(element, roleMap) && !HoldsWidget(element);
        }

        /// <summary>
        /// A figure, formula or form that holds a widget annotation: a form field.
        /// </summary>
        public static bool IsWidget(StructureElement element, RoleEntry roleMap)
        {
            return StructureTreeHelper.IsSpanLevel(element, roleMap) && HoldsWidget(element);
        }

        /// <summary>
        /// A type outside the standard ones that has the form of a numbered heading; its digits
        /// follow its first character.
        /// </summary>
        public static bool IsCodedText(string type)
        {
            return type != null && !StructureTreeHelper.IsStandardRole(type) && StructureTreeHelper.IsValidRoleName(type);
        }

        /// <summary>
        /// Whether the element's layout attributes place it inline.
        /// </summary>
        public static bool IsInlineElement(StructureElement element)
        {
            return element.GetAttributes()?.IsInline() == true;
        }

        /// <summary>
        /// The first page the element's content lies on, or -1.
        /// </summary>
        public static int GetPageIndex(StructureElement element)
        {
            return StructureTreeHelper.FindFirstPageIndex(element);
        }

        private static bool HoldsWidget(StructureElement element)
        {
            return element.Kids.OfType<AnnotationHolder>().Any(kid => (kid.GetAnnotation() as AnnotationDictionary)?.Type == AnnotationType.Widget);
        }
    }
}
