using System;
using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class UriPartsTests
    {
        [Theory]
        [InlineData("http://user:secret@example.org/a/b?q=1#top", "user", "secret")]
        [InlineData("http://user@example.org/a/b?q=1#top", "user", null)]
        [InlineData("http://user:@example.org/a/b?q=1#top", "user", "")]
        public void SplitsUserInfoAtFirstColonAndKeepsTheOtherParts(string address, string userName, string password)
        {
            var parts = new Networking.UriParts(new Uri(address));

            Assert.Equal(userName, parts.UserName);
            Assert.Equal(password, parts.Password);
            Assert.Equal("http", parts.Scheme);
            Assert.Equal("example.org", parts.Host);
            Assert.Equal("/a/b", parts.Path);
            Assert.Equal("?q=1", parts.Query);
            Assert.Equal("#top", parts.Fragment);
        }
    }
}
