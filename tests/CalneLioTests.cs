/*
 * Checks CalneLio's OXXO and CLABE generators, taken once from getReference as static fields.
 * Fixed inputs must give known strings, and out-of-range arguments must throw
 * ObsaNixInvalidParamException with an exact message. Each generator must reject the Create form
 * it lacks with NotSupportedException.
 */
using System;
using CalneLio.Reference;
using CalneLio.Util.Exception;
using Xunit;

namespace Tests
{
    public class CalneLioTests
    {
        /// <summary>
        /// A fixed expiration far ahead keeps expected strings independent of the day the tests
        /// run; its yyyyMMdd digits sit at positions 12 to 19 of the OXXO reference.
        /// </summary>
        private static readonly DateTime FarDate = new DateTime(2099, 12, 31);

        private static IObsaNixReference Oxxo = CalneLio.CalneLio.getReference(CalneLio.CalneLio.References.OXXO);

        private static IObsaNixReference Clabe = CalneLio.CalneLio.getReference(CalneLio.CalneLio.References.CLABE);

        [Fact]
        public void OxxoReferenceEndsInItsCheckDigit()
        {
            Assert.Equal("4201005000012099123100500001", Oxxo.Create(5, 1, 500, FarDate));
        }

        [Fact]
        public void OxxoReferenceKeepsTheAmountToTheCent()
        {
            // Seven characters from index 20 hold the amount in cents: 10.11 gives 1011,
            // zero-padded to 0001011, so a float rounding loss would show here.
            Assert.Equal("0001011", Oxxo.Create(12, 4567, 10.11f, FarDate).Substring(20, 7));
        }

        [Fact]
        public void ClabeReferenceEndsInItsCheckDigit()
        {
            Assert.Equal("646180125505000010", Clabe.Create(5, 1));
        }

        [Theory]
        [InlineData(100, 1, 500, 30, "Account Id should be between 0 and 99")]
        [InlineData(5, 100000, 500, 30, "Unique Id should be between 0 and 99999")]
        [InlineData(5, 1, 9.99f, 30, "Amount should be between 10 and 15000")]
        [InlineData(5, 1, 500, 1, "Expiration date is not a valid date")]
        public void OxxoReferenceRefusesInvalidParams(int account, int uniqueId, float amount, int daysAhead, string message)
        {
            // Each row changes one argument of the valid call 5, 1, 500 with an expiration 30 days
            // out; one day ahead is already refused as a date.
            var e = Assert.Throws<ObsaNixInvalidParamException>(() => Oxxo.Create(account, uniqueId, amount, DateTime.Today.AddDays(daysAhead)));
            Assert.Equal(message, e.Message);
        }

        [Theory]
        [InlineData(100, 1, "Account Id should be between 0 and 99")]
        [InlineData(5, 100000, "Unique Id should be between 0 and 99999")]
        public void ClabeReferenceRefusesInvalidParams(int account, int uniqueId, string message)
        {
            var e = Assert.Throws<ObsaNixInvalidParamException>(() => Clabe.Create(account, uniqueId));
            Assert.Equal(message, e.Message);
        }

        [Fact]
        public void UnsupportedFormsThrow()
        {
            Assert.Throws<NotSupportedException>(() => Oxxo.Create(5, 1));
            Assert.Throws<NotSupportedException>(() => Clabe.Create(5, 1, 500, FarDate));
        }
    }
}
