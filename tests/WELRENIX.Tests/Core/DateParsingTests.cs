/*
 * Checks the two date parsers: Iso8601Parser reads PDF date strings, which begin with "D:", may
 * stop after any field and give their offset as +HH'mm' or Z, while DateTimeOffsetParser reads XMP
 * ISO 8601 dates. Fields left out default to January 1, midnight, offset zero, and malformed input
 * must raise a FormatException or a subclass.
 */
using System;
using DateParsing;
using Iso8601;
using Xunit;

namespace WELRENIX.Tests.Core
{
    public class DateParsingTests
    {
        [Theory]
        [InlineData("D:20200229235958+01'30'", "2020-02-29T23:59:58+01:30")]
        [InlineData("D:20200101120000Z", "2020-01-01T12:00:00+00:00")]
        [InlineData("D:2020", "2020-01-01T00:00:00+00:00")]
        [InlineData("D:19991231101500-05'00", "1999-12-31T10:15:00-05:00")]
        public void PdfDatesParse(string text, string expected)
        {
            // DateTimeOffset equality compares instants, not offsets, so an expected value with
            // another offset for the same moment also passes.
            Assert.Equal(DateTimeOffset.Parse(expected), Iso8601Parser.Parse(text));
        }

        [Theory]
        [InlineData("20200101")]
        [InlineData("D:20201301")]
        [InlineData("D:20200230")]
        [InlineData("D:2020010112x")]
        [InlineData("D:20200101120000+01'00'x")]
        public void MalformedPdfDatesThrow(string text)
        {
            Assert.ThrowsAny<FormatException>(() => Iso8601Parser.Parse(text));
        }

        [Theory]
        [InlineData("2021", "2021-01-01T00:00:00+00:00")]
        [InlineData("2021-03-04T05:06:07.5+02:00", "2021-03-04T05:06:07.5+02:00")]
        [InlineData("2021-03-04T05:06Z", "2021-03-04T05:06:00+00:00")]
        [InlineData("2021-03-04T10:00+15:00", "2021-03-03T19:00:00+00:00")]
        public void XmpDatesParse(string text, string expected)
        {
            Assert.Equal(DateTimeOffset.Parse(expected), DateTimeOffsetParser.Parse(text));
        }
    }
}
