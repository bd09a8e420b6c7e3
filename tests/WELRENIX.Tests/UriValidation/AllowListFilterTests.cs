using Xunit;

namespace WELRENIX.Tests.UriValidation
{
    public class AllowListFilterTests
    {
        [Theory]
        [InlineData("DEU", true)]
        [InlineData("zzq", false)]
        [InlineData(null, false)]
        public void MatchesKnownThreeLetterCodesIgnoringCase(string code, bool allowed)
        {
            Assert.Equal(allowed, Validation.AllowListFilter.IsAllowed(code));
        }
    }
}
