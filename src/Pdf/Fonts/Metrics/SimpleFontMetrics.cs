/*
 * Builds and caches width and bounding-box metrics for a simple font from its PDF dictionary
 * entries. ForFont creates the metrics once through the private constructor, stores them on the
 * font, and hands back the stored object on later calls. The constructor checks FirstChar,
 * LastChar, Widths, FontDescriptor and FontBBox, throwing DecodeException when one is absent. It
 * then fills a 256-entry width table and the font box, with every value divided by 1000. The
 * metrics are always horizontal.
 */
namespace Pdf.Fonts.Metrics
{
    using System;
    using BaseEncoding = FontEncodings.BaseEncoding;
    using IPdfFont = PdFont;
    using DecodeErrors;
    using FontType = FontTypes.FontType;
    using SimpleFonts;

    internal class SimpleFontMetrics : FontMetrics
    {
        private readonly double missingWidth;

        internal static SimpleFontMetrics ForFont(IPdfFont font)
        {
            if (font.GetMetrics() == null)
            {
                font.SetMetrics(new SimpleFontMetrics(font));
            }
            // The cast assumes any metrics already set on the font are SimpleFontMetrics; another
            // metrics type would raise InvalidCastException here.
            return (SimpleFontMetrics)font.GetMetrics();
        }

        private SimpleFontMetrics(IPdfFont font)
        {
            this.pdfFont = font;
            var str = font.BaseFont.AsName().Name;
            if (font.FirstChar == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(52664), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            var firstChar = font.FirstChar.AsCharCode();
            if (font.LastChar == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(52664), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            var lastChar = font.LastChar.AsCharCode();
            if (lastChar == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(52760), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            if (font.Widths == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(52846), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            var wWidths = font.Widths.AsWidthArray();
            if (wWidths == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(52928), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            var descriptor = font.FontDescriptor;
            if (descriptor == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(53014), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            // An absent MissingWidth becomes 0; a MissingWidth of 500 becomes 0.5.
            this.missingWidth = descriptor.MissingWidth == null ? 0.0 : descriptor.MissingWidth.AsNumber().ToDouble() / 1000.0;
            this.charWidths = new double[256];
            var firstCode = firstChar.GetCode();
            // Clamping to 255 keeps a LastChar above the table size from writing past the 256
            // entries.
            var lastCode = Math.Min((int)lastChar, this.charWidths.Length - 1);
            // Codes below FirstChar have no Widths entry, so they take the missing width.
            for (var i = 0; i < Math.Min(firstCode, this.charWidths.Length); i++)
            {
                this.charWidths[i] = this.missingWidth;
            }
            for (var j = Math.Max(firstCode, 0); j <= lastCode; j++)
            {
                // Widths is indexed from FirstChar. With FirstChar 32, code 65 reads item 33, and
                // a stored 600 becomes 0.6.
                this.charWidths[j] = wWidths.GetItem(j - firstCode).ToDouble() / 1000.0;
            }
            // Codes after LastChar fall back to the missing width; when LastChar is 255 or more,
            // this loop runs zero times.
            for (var k = Math.Max(lastChar.GetCode() + 1, 0); k < 256; k++)
            {
                this.charWidths[k] = this.missingWidth;
            }
            var FontBBox = descriptor.FontBBox;
            if (FontBBox == null)
            {
                throw new DecodeException(string.Concat(ResourceKeys.StringLookup.GetMessage(53110), str, ResourceKeys.StringLookup.GetMessage(52752)));
            }
            // The box corners are scaled by the same 1000 divisor as the widths, so both share one
            // unit.
            this.fontBox = new ErrorKinds.Rectangle2(FontBBox.GetLowerLeftX().AsNumber().ToDouble() / 1000.0, FontBBox.GetLowerLeftY().AsNumber().ToDouble() / 1000.0, FontBBox.GetUpperRightX().AsNumber().ToDouble() / 1000.0, FontBBox.GetUpperRightY().AsNumber().ToDouble() / 1000.0);
        }

        public override bool IsVertical()
        {
            return false;
        }

        /// <summary>
        /// Vertical mode cannot be switched on, because the argument is ignored and IsVertical
        /// stays false.
        /// </summary>
        protected override void SetVertical(bool a)
        {
        }

        public override string BaseFont
        {
            get
            {
                if (this.pdfFont.BaseFont == null)
                {
                    // A font without BaseFont gets a fixed looked-up string rather than a null
                    // name.
                    return ResourceKeys.StringLookup.GetMessage(53208);
                }
                return this.pdfFont.BaseFont.AsName().Name;
            }
        }

        public override FontType Type
        {
            get
            {
                return FontType.Simple;
            }
        }

        public override double GetMissingWidth()
        {
            return this.missingWidth;
        }

        /// <summary>
        /// No base encoding is supplied by these metrics, so callers receive null.
        /// </summary>
        protected override BaseEncoding GetBaseEncoding()
        {
            return null;
        }
    }
}
