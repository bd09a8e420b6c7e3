/*
 * Tests that the composed authority begins with the host and carries a port only when a host is
 * set and a port is given.
 */
using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class UriComposerTests
    {
        [Theory]
        [InlineData("example.org", 8080, true)]
        [InlineData("example.org", -1, false)]
        [InlineData(null, 8080, false)]
        public void WritesThePortOnlyAfterAHost(string host, int port, bool written)
        {
            string authority = new UriComposing.UriComposer { Host = host, Port = port }.GetAuthority();

            // A null host becomes an empty prefix, which every string starts with, so that row
            // tests only the port.
            Assert.StartsWith(host ?? "", authority);
            Assert.Equal(written, authority.EndsWith("8080"));
        }

        [Fact]
        public void APortNeverSetIsLeftOut()
        {
            Assert.Equal("example.org", new UriComposing.UriComposer { Host = "example.org" }.GetAuthority());
        }
    }
}
