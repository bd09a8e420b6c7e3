using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class UriParserTests
    {
        [Fact]
        public void ReadsHostFromAuthorityAndPathAfterIt()
        {
            var parser = new UriParsing.UriParser("http://example.org/a/b");

            Assert.Equal("example.org", parser.Host);
            Assert.Equal(-1, parser.Port);
            Assert.Equal("/a/b", parser.Path);
        }
    }
}
