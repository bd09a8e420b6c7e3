using App.Fields;
using DictionaryTypes;
using FormFields;
using KeyModels;
using ObjectTypes;

namespace FormModels
{
    /// <summary>
    /// A dictionary that is a field itself (it has a name or a type), as opposed to a widget that
    /// is only the kid of its field.
    /// </summary>
    internal class FormFieldElement : FormField, IFormField
    {
        public FormFieldElement(DictionaryObject dictionary) : base(dictionary)
        {
        }

        public PdfObject FieldType => GetInherited(CMapOperator.FT);

        object IFormField.Value => Value is PdfStrings.PdfNameObject ? ReferenceModels.Reference.CreateFromPOS(Value) : (object)Value;

        public PdfObject FieldFlags => GetInherited(CMapOperator.Ff);

        public PdfObject Ff => FieldFlags;
    }
}
