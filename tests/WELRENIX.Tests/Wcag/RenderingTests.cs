using System.IO;
using System.Text;
using ContrastCalculation;
using RasterizerFactories;
using SkiaSharp;
using Xunit;

namespace WELRENIX.Tests.Wcag
{
    public class RenderingTests
    {
        /// <summary>
        /// Plain PDF syntax, as the rasterizer reads it: a portrait page inheriting the tree's
        /// MediaBox and a page turned 90 degrees whose CropBox wins over its MediaBox.
        /// </summary>
        private static Stream TwoPages()
        {
            var text = "%PDF-1.7\n" +
                "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n" +
                "2 0 obj\n<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 /MediaBox [0 0 612 792] >>\nendobj\n" +
                "3 0 obj\n<< /Type /Page /Parent 2 0 R >>\nendobj\n" +
                "4 0 obj\n<< /Type /Page /Parent 2 0 R /CropBox [10 20 310 420] /Rotate 90 >>\nendobj\n" +
                "trailer\n<< /Size 5 /Root 1 0 R >>\n%%EOF\n";
            return new MemoryStream(Encoding.ASCII.GetBytes(text));
        }

        [Fact]
        public void RendererDrawsEachPageAtItsVisibleSizeTurnedByItsRotation()
        {
            using (var renderer = new PdfRasterizerFactory().ReadDocument(TwoPages()))
            {
                var portrait = renderer.RenderPage(0);
                var landscape = renderer.RenderPage(1);
                Assert.Equal((612, 792), (portrait.Width, portrait.Height));
                Assert.Equal((400, 300), (landscape.Width, landscape.Height));
                Assert.Equal(SKColors.White, landscape.GetPixel(0, 0));
            }
        }

        [Theory]
        [InlineData(255, 0.0, 21.0)]
        [InlineData(0, 1.0, 21.0)]
        [InlineData(0, 0.0, 1.0)]
        [InlineData(119, 1.0, 4.48)]
        public void ContrastRatioIsTheSameWhicheverColourIsLighter(byte foreground, double background, double ratio)
        {
            var color = new SKColor(foreground, foreground, foreground);
            Assert.Equal(ratio, ContrastRatioCalculator.ContrastRatio(color, background, background, background), 2);
        }
    }
}
