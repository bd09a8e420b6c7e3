using CrossReference;

namespace PdfParsing
{
    internal partial class PdfCrossReferenceReader
    {
        public XrefSection opLoRRh0OYL() => GetTrailer();
    }
}
