/*
 * Checks printer's mark annotations against the structure tree. OnAnnotation ignores other
 * annotation types and looks up the structure element for a printer's mark. It passes when there
 * is no element or the element lies outside the structure tree, and fails when the element is in
 * the tree. Once the lookup returns, the element is disposed on every path.
 */
namespace PrinterMarkAnnotationChecks {
    using System;
    using TallComponents.PDF;

    internal class PrinterMarkAnnotationCheck : Checks.PdfCheckBase {
        public override void OnAnnotation(AnnotationDictionaries.AnnotationDictionary annotation) {
            // Other annotation types return here with neither Pass nor Fail, so they add no
            // result.
            if (annotation.Type != AnnotationKinds.AnnotationType.PrinterMark) {
                return;
            }

            ElementTypes.StructureElement element
                = UtilFunctions.GetStructureElement(annotation, CurrentDocument);

            try {
                // A missing element and an element outside the tree both count as a pass.
                if (element == null || !TagUtilsWrapper.IsInStructureTree(element)) {
                    Pass();
                    return;
                }

                Fail(
                    annotation,
                    FENREZA.Matterhorn.Properties.Resources.CheckFailPrinterMarkAnnotationaNotTagged);
            } finally {
                // The finally block runs on the early return too, so a looked-up element is always
                // disposed. A null element is skipped.
                if (element != null) {
                    ((IDisposable)element).Dispose();
                }
            }
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471599111);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionPrinterMarkAnnotationaNotTagged;
            }
        }

        /// <summary>
        /// A fixed weight of 1, against 2 for PrivateTagCheck.
        /// </summary>
        public override uint UAWeight {
            get {
                return 1U;
            }
        }
    }
}
