/*
 * Checks that visible text on each page stands out enough from the pixels rendered under it. The
 * renderer must be set through SetRenderer before pages are processed. OnPageStart renders the
 * page bitmap that all sampling reads, and OnPageEnd disposes it. OnText drops empty, artifact,
 * hidden or off-page text and picks the fill or stroke colour. CheckContrast samples a weighted
 * 3x3 grid of pixels per glyph, fails the element on the first glyph whose samples fall short, and
 * passes it otherwise.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;
using Checks;
using ErrorKinds;
using Geometry;
using TextElements;
using TextRendering;

namespace TextContrast
{
    internal class TextContrastRule : PdfCheckBase, RenderedDocuments.IRenderedDocumentCheck
    {
        /// <summary>
        /// Set through SetRenderer or SetRenderedDocument, and disposed with the rule.
        /// </summary>
        private Rendering.IPageRenderer renderer;

        /// <summary>
        /// Bitmap of the current page. Sample points are taken in its pixel grid.
        /// </summary>
        private SKBitmap pageBitmap;

        public TextContrastRule()
        {
            // Sets the marked-content tracking state that OnText's IsArtifact test reads.
            InsideManager.SetMarkedContentState(InsideTracker.Region.TrackArtifacts);
        }

        public void SetRenderer(Rendering.IPageRenderer pageRenderer)
        {
            renderer = pageRenderer;
        }

        public void SetRenderedDocument(Rendering.IPageRenderer pageRenderer) => SetRenderer(pageRenderer);

        public override void OnPageStart()
        {
            pageBitmap = renderer.RenderPage(CurrentPage.Index);
        }

        public override void OnText(ColoredElement element)
        {
            if (string.IsNullOrEmpty(element.UnicodeText) || InsideManager.MarkedContent.IsArtifact() || element.GetGraphicsState().GetVisibility() == TextVisibility.Hidden)
            {
                return;
            }
            // The crop box wins over the media box. Text whose bounding box misses it is off the
            // visible page and is skipped.
            var pageBox = CurrentPage.CropBox ?? CurrentPage.MediaBox;
            var textBox = element.GetBoundingBox();
            if (pageBox == null || textBox == null || !pageBox.Intersects(textBox))
            {
                return;
            }
            // Filled text is compared in its fill colour, and the stroke modes in the stroke
            // colour. Any other mode records neither a pass nor a fail.
            switch (element.GetGraphicsState().GetVisibility())
            {
                case TextVisibility.Visible:
                    CheckContrast(element, element.GetGraphicsState().GetFillColor());
                    return;
                case TextVisibility.Visible_Invisible:
                case TextVisibility.Visible_Outline:
                    CheckContrast(element, element.GetGraphicsState().GetStrokeColor());
                    return;
            }
        }

        public override void OnPageEnd()
        {
            pageBitmap?.Dispose();
        }

        private void CheckContrast(ColoredElement element, ColorFactory color)
        {
            // The large-text size is 14 for bold fonts and 18 otherwise. Text below it needs 4.5:1
            // and larger text needs 3:1. Example: 16 pt bold needs 3.0, while 16 pt regular needs
            // 4.5.
            var largeTextSize = FontUtilsWrapper.IsBold(element.GetGraphicsState().Font) ? 14.0 : 18.0;
            var requiredRatio = element.GetFontSize() < largeTextSize ? 4.5 : 3.0;
            try
            {
                // Each character code is mapped to Unicode on its own, so whitespace glyphs, which
                // have nothing drawn to sample, are skipped.
                for (var i = 0; i < element.Text.GetCharacterCodes().Length; i++)
                {
                    var codes = new[] { element.Text.GetCharacterCodes()[i] };
                    string unicode;
                    element.GetGraphicsState().Font.ToUnicode(codes, out unicode);
                    if (string.IsNullOrWhiteSpace(unicode))
                    {
                        continue;
                    }
                    var glyph = element.GetGlyph(i);
                    var samples = SampleContrastRatios(glyph, color);
                    var passedWeight = 0.0;
                    for (var j = 0; j < samples.Count; j++)
                    {
                        if (samples[j].Item1 >= requiredRatio)
                        {
                            passedWeight += samples[j].Item2;
                        }
                    }
                    // Passed weight is divided by the number of samples, not by the weight sum of
                    // 15. If the centre and the four side points pass (3 + 2*4 = 11), 11/9 passes.
                    // If only the four corners pass, 4/9 ≈ 0.44 fails. A glyph with every sample
                    // off the bitmap is not judged.
                    if (samples.Count != 0 && !(passedWeight / samples.Count >= 0.45))
                    {
                        Fail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailNotEnoughContrastForText);
                        return;
                    }
                }
            }
            catch (NotImplementedException)
            {
                // A NotImplementedException from the font or glyph calls ends the check with
                // neither a pass nor a fail.
                return;
            }
            // Reached only when no sampled glyph fell below the threshold.
            Pass();
        }

        private List<(double, int)> SampleContrastRatios(ItemReference glyph, ColorFactory color)
        {
            // The text colour is turned into RGB once and compared with each sampled pixel.
            var rgb = color.PDF.ToRgb();
            var red = rgb[0];
            var green = rgb[1];
            var blue = rgb[2];
            var points = GetSamplePoints(glyph);
            var ratios = new List<(double, int)>();
            foreach (var item in points)
            {
                var point = item.Item1;
                var weight = item.Item2;
                // Points outside the bitmap are dropped, so the list can hold fewer than nine
                // entries or none.
                if (!(point.X < 0.0) && !(point.X >= pageBitmap.Width) && !(point.Y < 0.0) && !(point.Y >= pageBitmap.Height))
                {
                    // The casts truncate the coordinates to choose the pixel.
                    var pixel = pageBitmap.GetPixel((int)point.X, (int)point.Y);
                    var ratio = ContrastCalculation.ContrastRatioCalculator.ContrastRatio(pixel, red, green, blue);
                    ratios.Add((ratio, weight));
                }
            }
            return ratios;
        }

        private List<(Point2D, int)> GetSamplePoints(ItemReference glyph)
        {
            // The points form a 3x3 grid spaced a quarter of the box's width and height from its
            // centre. They are weighted 3 at the centre, 2 at edge midpoints and 1 at corners.
            // Example: a box 40 wide centred at x = 100 samples x = 90, 100 and 110. Device
            // coordinates are used directly as pixels, and y is flipped against the bitmap height
            // because page y grows upward while bitmap rows grow downward.
            var box = ToDeviceRectangle(glyph.GetBounds());
            var x = box.Center.X;
            var dx = box.Width / 4.0;
            var y = box.Center.Y;
            var dy = box.Height / 4.0;
            return new List<(Point2D, int)>
            {
                (new Point2D(x - dx, pageBitmap.Height - y + dy), 1),
                (new Point2D(x, pageBitmap.Height - y + dy), 2),
                (new Point2D(x + dx, pageBitmap.Height - y + dy), 1),
                (new Point2D(x - dx, pageBitmap.Height - y), 2),
                (new Point2D(x, pageBitmap.Height - y), 3),
                (new Point2D(x + dx, pageBitmap.Height - y), 2),
                (new Point2D(x - dx, pageBitmap.Height - y - dy), 1),
                (new Point2D(x, pageBitmap.Height - y - dy), 2),
                (new Point2D(x + dx, pageBitmap.Height - y - dy), 1)
            };
        }

        /// <summary>
        /// The box in the rendered page's space: points from the lower-left corner of the visible
        /// box (crop box, else media box), turned clockwise by the page's rotation as the page is
        /// drawn.
        /// </summary>
        private Rectangle2 ToDeviceRectangle(Rectangle2 box)
        {
            var page = CurrentPage.CropBox ?? CurrentPage.MediaBox;
            var left = box.GetLeft() - page.GetLeft();
            var bottom = box.GetBottom() - page.GetBottom();
            var right = box.GetRight() - page.GetLeft();
            var top = box.GetTop() - page.GetBottom();
            // The rotation is brought into 0–359 first, so -90 lands on 270. A value that is not a
            // multiple of 90 is treated as no rotation.
            switch ((CurrentPage.Rotate % 360 + 360) % 360)
            {
                case 90:
                    return new Rectangle2(bottom, page.Width - right, top, page.Width - left);
                case 180:
                    return new Rectangle2(page.Width - right, page.Height - top, page.Width - left, page.Height - bottom);
                case 270:
                    return new Rectangle2(page.Height - top, left, page.Height - bottom, right);
                default:
                    return new Rectangle2(left, bottom, right, top);
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-836421526 ^ -836484010);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionContrastOfText;

        /// <summary>
        /// In ScoreCalculator this weight is cubed, so a weight of 1 adds 1 to the total.
        /// </summary>
        public override uint UAWeight => 1U;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The last page's bitmap and the renderer are released only on an explicit
                // dispose.
                pageBitmap?.Dispose();
                renderer?.Dispose();
            }
        }
    }
}
