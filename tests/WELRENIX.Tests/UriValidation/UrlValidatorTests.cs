using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class UrlValidatorTests
    {
        [Theory]
        [InlineData("/tmp/report.pdf", true)]
        [InlineData("tmp/report.pdf", false)]
        [InlineData(" ", false)]
        public void NeedsARootedPath(string path, bool safe)
        {
            Assert.Equal(safe, Validation.UrlValidator.IsSafeUrl(path));
        }
    }
}
