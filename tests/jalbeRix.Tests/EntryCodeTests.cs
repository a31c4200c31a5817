/*
 * Checks the entry codes as D2Utility and D3Utility read them: which codes CheckValidCode accepts,
 * and how GetDetail expands a shortcut into numbers whose distinct count GetQty must give.
 */
using System.Linq;
using Xunit;

namespace jalbeRix.Tests
{
    /// <summary>The entry-code rules of D2Utility and D3Utility that every sale rests on.</summary>
    public class EntryCodeTests
    {
        /// <summary>
        /// Each case pairs a shortcut with its count of distinct numbers, e.g. "12R" gives 2 (12
        /// and 21), "123K" gives 6 and "EE" 25.
        /// </summary>
        [Theory]
        [InlineData("5A", 19)]
        [InlineData("12R", 2)]
        [InlineData("12K", 2)]
        [InlineData("123K", 6)]
        [InlineData("123KP", 9)]
        [InlineData("EE", 25)]
        [InlineData("D", 10)]
        [InlineData("*5", 10)]
        public void TwoDigitShortcutsExpandToTheirNumbers(string code, int count)
        {
            string[] numbers = D2Utility.GetDetail(code);
            // Counting distinct values keeps a number listed twice from passing for two; GetQty
            // must agree with that count, and every entry must be exactly two digits.
            Assert.Equal(count, numbers.Distinct().Count());
            Assert.All(numbers, n => Assert.Matches("^[0-9]{2}$", n));
            Assert.Equal(count, D2Utility.GetQty(code));
        }

        [Fact]
        public void TwoDigitCodesAreCheckedBeforeSale()
        {
            Assert.True(D2Utility.CheckValidCode("07"));
            Assert.True(D2Utility.CheckValidCode("5A"));
            Assert.False(D2Utility.CheckValidCode("5Z"));
            Assert.False(D2Utility.CheckValidCode("-1"));
            Assert.False(D2Utility.CheckValidCode("1."));
            Assert.False(D2Utility.CheckValidCode("112K"));
            // Order is checked too: the reversal of 12R lists 12 before 21.
            Assert.Equal(new[] { "12", "21" }, D2Utility.GetDetail("12R"));
        }

        [Fact]
        public void ThreeDigitCodesAreCheckedAndExpanded()
        {
            Assert.True(D3Utility.CheckValidCode("123"));
            Assert.True(D3Utility.CheckValidCode("123R"));
            // A reversal of 111, whose digits are all equal, is refused, and 112K is refused by
            // both the two- and the three-digit rules.
            Assert.False(D3Utility.CheckValidCode("111R"));
            Assert.True(D3Utility.CheckValidCode("123K"));
            Assert.False(D3Utility.CheckValidCode("112K"));
            Assert.False(D3Utility.CheckValidCode("12Q"));
            Assert.True(D3Utility.CheckValidCode("X5X"));
            Assert.False(D3Utility.CheckValidCode("1X3"));
            Assert.Equal(6, D3Utility.GetDetail("123R").Distinct().Count());
            Assert.Equal(10, D3Utility.GetDetail("T").Length);
            Assert.All(D3Utility.GetDetail("5B"), n => Assert.Matches("^[0-9]{3}$", n));
        }
    }
}
