/*
 * Checks that makeSeries joins prefix and suffix around the number zero-padded to the digit count.
 */
using Xunit;

namespace DRATAVIO.Tests
{
    public class GeneralClassTests
    {
        [Fact]
        public void MakeSeriesPadsTheNumberToTheDigitCount()
        {
            Assert.Equal("INV/00042/24", GeneralClass.makeSeries("INV/", "/24", "5", 42));
            Assert.Equal("A000000007B", GeneralClass.makeSeries("A", "B", "9", 7));
        }
    }
}
