/*
 * Visits structure elements and judges the standard type reached through the role map from each
 * element's parent. No parent passes, and a parent with no standard type gives no result. A type
 * that TagUtilsWrapper.dBr4BRF8V2x returns true for fails the visited element with the
 * invalid-syntax message.
 */
namespace PrivateTagChecks {
    using Checks.Tagging;
    using PdfRoleMapWrapper;

    internal class PrivateTagCheck : Checks.Tagging.TagRoleVisitor {
        protected override void VisitStructureElement(ElementTypes.StructureElement element) {
            ElementTypes.StructureElement mappedElement
                = TagUtilsWrapper.GetParent(element, PdfRoleMap);

            if (mappedElement == null) {
                Pass();
                return;
            }

            // A null role returns with neither Pass nor Fail, unlike the null-parent case above.
            string role = TagUtilsWrapper.GetStandardType(mappedElement, PdfRoleMap);

            if (role == null) {
                return;
            }

            // The failure is reported on the element being visited, not on the parent whose type
            // was tested.
            if (TagUtilsWrapper.dBr4BRF8V2x(role)) {
                Fail(
                    element,
                    FENREZA.Matterhorn.Properties.Resources.CheckFailPrivateTagInvalidSyntax);
            } else {
                Pass();
            }
        }

        public override string Id {
            get {
                // Shares its first XOR operand with NotesCheckSet's Id. The second operand
                // differs, so the key differs too.
                return ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589522069);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionPrivateTag;
            }
        }

        public override uint UAWeight {
            get {
                return 2U;
            }
        }
    }
}
