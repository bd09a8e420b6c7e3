/*
 * Base for checks that require annotations of given kinds to be tagged with a given standard
 * structure role. A subclass passes two failure messages, the expected role and the kinds it
 * covers, often built with ExcludeAnnotationTypes. OnAnnotation is sealed, so every subclass runs
 * the same tests in the same order. It tests visibility and the crop box, then the kind, then
 * whether a structure element exists and sits in the structure tree, and finally the role match.
 */
namespace AnnotationTypeChecks {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;
    using Annotations = AnnotationDictionaries;



    internal abstract class AnnotationTypeCheckBase : Checks.PdfCheckBase
    {
        #region Constructor
        protected AnnotationTypeCheckBase(string reasonMissing, string reasonWrong, App.Roles.RoleName structureMatches, params AnnotationKinds.AnnotationType[] validAnnotationTypes)
        {
            missingReason = reasonMissing;
            wrongReason = reasonWrong;
            expectedRole = structureMatches;
            validTypes = validAnnotationTypes;
        }
        #endregion


        /// <summary>
        /// Returns every AnnotationType value except those given, in enum order; for example,
        /// excluding Link, Widget and PrinterMark leaves 23 of the 26 kinds.
        /// </summary>
        internal static AnnotationKinds.AnnotationType[] ExcludeAnnotationTypes(params AnnotationKinds.AnnotationType[] exceptedPdfAnnotationTypes)
        {
#region Method

            Array values = Enum.GetValues(typeof(AnnotationKinds.AnnotationType));

            List<AnnotationKinds.AnnotationType> exceptedTypes = exceptedPdfAnnotationTypes.ToList();

            return values.Cast<AnnotationKinds.AnnotationType>().Where(value => !exceptedTypes.Contains(value)).ToArray();

#endregion
        }

        private readonly string missingReason;
        private readonly string wrongReason;
        private readonly App.Roles.RoleName expectedRole;
        private readonly AnnotationKinds.AnnotationType[] validTypes;

        #region PdfTextParser Event-Handler
        public sealed override void OnAnnotation(Annotations.AnnotationDictionary annotation)
        {
#region Method

            // Type is null for an unknown subtype, and null matches no listed kind, so such
            // annotations are skipped like hidden or off-page ones.
            if (annotation.IsHidden() || !UtilFunctions.IsInside(annotation.GetRect(), CurrentPage.CropBox) || !validTypes.Any(type => type == annotation.Type))
            {
                return;
            }

            ElementTypes.StructureElement structureElement = UtilFunctions.GetStructureElement(annotation, CurrentDocument);

            try
            {
                // A missing element and an element outside the structure tree both get the
                // missing-tag message; only a tagged element with the wrong role gets the other
                // message.
                if (structureElement == null)
                {
                    OnRuleViolated(annotation, missingReason);
                    return;
                }

                // The element's type is looked up with the document role map and then matched
                // against the expected role.
                string structureElementType = TagUtilsWrapper.GetStandardType(structureElement, PdfRoleMap);

                if (!TagUtilsWrapper.IsInStructureTree(structureElement))
                {
                    OnRuleViolated(annotation, missingReason);
                    return;
                }

                if (expectedRole.Matches(structureElementType))
                {
                    OnRuleApplies();
                } else
                {
                    OnRuleViolated(annotation, wrongReason);
                }

            } finally
            {
                // Disposal runs on every path after the lookup, including the early returns inside
                // the try block.
                if (structureElement != null)
                {
                    ((IDisposable)structureElement).Dispose();
                }
            }
#endregion
        }
        #endregion
    }
}
