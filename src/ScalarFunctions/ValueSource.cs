using ObjectTypes;

namespace ScalarFunctions
{
    /// <summary>
    /// The tint transform of a Separation space: the PDF function that maps a tint to the
    /// components of the alternate space.
    /// </summary>
    internal class ValueSource
    {
        private ValueSource(PdfObject function)
        {
            Function = function;
        }

        public static ValueSource Create(PdfObject function) => new ValueSource(function.Resolve());

        public PdfObject Function { get; }
    }
}
