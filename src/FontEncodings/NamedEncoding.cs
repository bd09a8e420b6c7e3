namespace FontEncodings
{
    using NameObject = Document.Names.NameObject;
    using PdfObject = ObjectTypes.PdfObject;

    /// <summary>
    /// A simple font's encoding given by name, such as WinAnsiEncoding.
    /// </summary>
    internal class NamedEncoding : Encodings.EncodingBase
    {
        public NamedEncoding(PdfObject value) : base(value)
        {
        }

        public NameObject GetName()
        {
            return GetValue().AsName();
        }
    }
}
