using CALLAREL.Library.Potpourri;
using Xunit;

namespace CALLAREL.Tests.Library
{
    public class CalculationHelperTests
    {
        [Theory]
        [InlineData("1.02", "1.00")]
        [InlineData("1.025", "1.05")]   // rounded to the cent first
        [InlineData("1.03", "1.05")]
        [InlineData("1.07", "1.05")]
        [InlineData("1.08", "1.10")]
        [InlineData("9.98", "10.00")]
        [InlineData("-1.08", "-1.10")]  // negative amounts round the same way, away from zero
        public void RoundsToFiveSwissCents(string pValue, string pExpected)
        {
            Assert.Equal(decimal.Parse(pExpected, System.Globalization.CultureInfo.InvariantCulture),
                CalculationHelper.RoundToSwissCents(decimal.Parse(pValue, System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void ChecksSocialSecurityNumbers()
        {
            Assert.True(CalculationHelper.CheckSVNumber("7569217076985"));
            Assert.False(CalculationHelper.CheckSVNumber("7569217076984"));   // wrong check digit
            Assert.False(CalculationHelper.CheckSVNumber("756921707698"));    // too short
            Assert.Equal("756.9217.0769.85", CalculationHelper.SetSVforPaper("7569217076985"));
        }

        [Fact]
        public void ChecksIbans()
        {
            Assert.True(CalculationHelper.CheckIBAN("CH9300762011623852957"));
            Assert.True(CalculationHelper.CheckIBAN("ch9300762011623852957 "));
            Assert.False(CalculationHelper.CheckIBAN("CH9300762011623852958")); // wrong check digits
            Assert.False(CalculationHelper.CheckIBAN("CH93-0076-2011"));        // not an IBAN
            Assert.Equal("CH9300762011623852957", CalculationHelper.CreateIBANfromBanc("CH", "1162-3852.957", "762"));
        }

        [Fact]
        public void ChecksPostalAccounts()
        {
            // 80-2-2 in its digital form: the last digit is the modulo 10 recursive check digit.
            Assert.True(CalculationHelper.CheckPostAccount("800000022"));
            Assert.False(CalculationHelper.CheckPostAccount("800000025"));     // wrong check digit
            Assert.False(CalculationHelper.CheckPostAccount("80-2-2"));        // the paper form is not the digital one
            Assert.Equal("80 - 000002 - 2", CalculationHelper.SetPostAccountForPaper("800000022"));

            string iban = CalculationHelper.CreateIBANfromPost("800000022");
            Assert.StartsWith("CH", iban);
            Assert.True(CalculationHelper.CheckIBAN(iban));
            Assert.Throws<System.ArgumentException>(() => CalculationHelper.CreateIBANfromPost("800000025"));
        }
    }
}
