using ObjectTypes;

namespace App.Fields
{
    /// <summary>
    /// A field as the exporter reads it: its type, value and flags, here or inherited.
    /// </summary>
    internal interface IFormField
    {
        PdfObject FieldType { get; }

        /// <summary>
        /// A text value as a ReferenceModels.Reference; any other value as the object itself.
        /// </summary>
        object Value { get; }

        PdfObject FieldFlags { get; }

        /// <summary>
        /// The TU string as stored; null when the field has none.
        /// </summary>
        ReferenceModels.Reference AlternateName { get; }
    }
}
