using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class UrlNormalizerTests
    {
        [Theory]
        [InlineData("  ", "  ")]
        [InlineData(" report 1.pdf", "report%201.pdf")]
        [InlineData("report%201.pdf", "report%201.pdf")]
        public void EscapesARelativeAddressAndKeepsABlankOne(string url, string normalized)
        {
            Assert.Equal(normalized, LinkNormalization.UrlNormalizer.Normalize(url));
        }
    }
}
