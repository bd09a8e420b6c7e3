using ObjectTypes;

namespace ColorSpaceKeys
{
    /// <summary>
    /// The PDF object that defines a colour space: a family name, or an array of the family name
    /// and its parameters.
    /// </summary>
    internal class ColorSpaceKey
    {
        private readonly PdfObject definition;

        private ColorSpaceKey(PdfObject definition)
        {
            this.definition = definition;
        }

        public static ColorSpaceKey CreateFromPOS(PdfObject definition) => new ColorSpaceKey(definition.Resolve());

        /// <summary>
        /// The family name: the name itself, or the first entry of the array.
        /// </summary>
        public KeyModels.CMapOperator GetFamily() => definition.IsName() ? definition.AsName().Symbol : definition.AsArray().Get(0).AsName().Symbol;

        public PdfObject ToPdfObject() => definition;

        /// <summary>
        /// The alternate space of a Separation or DeviceN space: the third entry.
        /// </summary>
        public ColorSpaceKey Alternate => CreateFromPOS(definition.AsArray().Get(2));

        /// <summary>
        /// The tint transform of a Separation or DeviceN space: the fourth entry.
        /// </summary>
        public PdfObject GetSource() => definition.AsArray().Get(3);
    }
}
