namespace SimpleFonts
{
    using CMapOperator = KeyModels.CMapOperator;
    using EnumNameTable = Metadata.EnumNames.EnumNameTable;
    using PdFontObject = PdFont;
    using Rectangle2 = ErrorKinds.Rectangle2;

    /// <summary>
    /// Metrics of a simple font: 256 widths indexed by byte code, the font bounding box, and the
    /// width of codes the font gives none.
    /// </summary>
    internal abstract class FontMetrics : PdfFontEncoding.FontMetrics
    {
        protected PdFontObject fontObject { get => Source; set => Source = value; }

        protected PdFontObject pdfFont { get => Source; set => Source = value; }

        protected double[] widths { get => GlyphWidths; set => GlyphWidths = value; }

        protected double[] charWidths { get => GlyphWidths; set => GlyphWidths = value; }

        protected Rectangle2 boundingBox { get => FontBox; set => FontBox = value; }

        protected Rectangle2 fontBox { get => FontBox; set => FontBox = value; }

        /// <summary>
        /// A simple font is embedded when its descriptor holds a font file.
        /// </summary>
        public override bool IsEmbedded
        {
            get
            {
                var descriptor = Source.FontDescriptor?.GetPdfObject();
                return descriptor != null && (descriptor.ContainsKey(CMapOperator.FontFile) || descriptor.ContainsKey(CMapOperator.FontFile2) || descriptor.ContainsKey(CMapOperator.FontFile3));
            }
            protected set
            {
            }
        }

        protected abstract void SetVertical(bool vertical);

        public abstract double GetMissingWidth();

        public override double DefaultWidth => GetMissingWidth();

        protected EnumNameTable GetDifferences() => GetGlyphNameMap();
    }
}
