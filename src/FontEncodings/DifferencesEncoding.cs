namespace FontEncodings
{
    using CMapOperator = KeyModels.CMapOperator;
    using DataHost = Documents.DataHost;
    using PdfObject = ObjectTypes.PdfObject;

    /// <summary>
    /// A simple font's encoding dictionary: an optional base encoding name and a Differences
    /// array.
    /// </summary>
    internal class DifferencesEncoding : Encodings.EncodingBase
    {
        public DifferencesEncoding(PdfObject value) : base(value)
        {
        }

        public PdfObject BaseEncoding => GetValue().AsDictionary().LookupName(CMapOperator.BaseEncoding);

        /// <summary>
        /// The Differences array, kept on one holder per array so its name table is built once.
        /// </summary>
        public DataHost Differences
        {
            get
            {
                var array = GetValue().AsDictionary().LookupArray(CMapOperator.Differences);
                return array == null ? null : DataHost.GetOrCreate(array);
            }
        }
    }
}
