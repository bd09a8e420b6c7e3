using StructureElement = ElementTypes.StructureElement;

namespace PdfTagExport
{
    internal partial class TaggedPdfExporter
    {
        /// <summary>
        /// A form field's element: written as any other element, with its role and kids, so its
        /// widget annotation comes out through write_reference as the field's input.
        /// </summary>
        void write_widget(StructureElement e)
        {
            write_general_element(e);
        }
    }
}
