/*
 * Checks IxteTix's OXXO and CLABE generators the same way as the CalneLio tests, but with wider
 * account and unique id ranges. It adds a barcode check: ObsaNixBarCode writes a PNG, which is
 * reloaded and decoded with ZXing to prove it scans back to the same reference.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using IxteTix.Reference;
using IxteTix.Util;
using IxteTix.Util.Exception;
using Xunit;
using ZXing;

namespace Tests
{
    public class IxteTixTests
    {
        private static readonly DateTime FarDate = new DateTime(2099, 12, 31);

        private static IObsaNixReference Oxxo = IxteTix.IxteTix.getReference(IxteTix.IxteTix.References.OXXO);

        private static IObsaNixReference Clabe = IxteTix.IxteTix.getReference(IxteTix.IxteTix.References.CLABE);

        [Fact]
        public void OxxoReferenceEndsInItsCheckDigit()
        {
            // The digits after 42 are account 5 padded to three and unique id 1 padded to seven,
            // matching the 999 and 9999999 limits tested below; the last digit is the check digit.
            Assert.Equal("4200500000012099123100500007", Oxxo.Create(5, 1, 500, FarDate));
        }

        [Fact]
        public void OxxoReferenceKeepsTheAmountToTheCent()
        {
            Assert.Equal("0001011", Oxxo.Create(12, 4567, 10.11f, FarDate).Substring(20, 7));
        }

        [Fact]
        public void ClabeReferenceEndsInItsCheckDigit()
        {
            Assert.Equal("646005125500000019", Clabe.Create(5, 1));
        }

        [Theory]
        [InlineData(1000, 1, 500, 30, "Account Id should be between 0 and 999")]
        [InlineData(5, 10000000, 500, 30, "Unique Id should be between 0 and 9999999")]
        [InlineData(5, 1, 9.99f, 30, "Amount should be between 10 and 15000")]
        [InlineData(5, 1, 500, 1, "Expiration date is not a valid date")]
        public void OxxoReferenceRefusesInvalidParams(int account, int uniqueId, float amount, int daysAhead, string message)
        {
            // Rows change one argument of the valid call 5, 1, 500, 30 days ahead; each bad value
            // is one past the top of the range named in its message.
            var e = Assert.Throws<ObsaNixInvalidParamException>(() => Oxxo.Create(account, uniqueId, amount, DateTime.Today.AddDays(daysAhead)));
            Assert.Equal(message, e.Message);
        }

        [Theory]
        [InlineData(1000, 1, "Account Id should be between 0 and 999")]
        [InlineData(5, 10000000, "Unique Id should be between 0 and 9999999")]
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

        [Fact]
        public void BarcodePngScansAsTheReference()
        {
            ObsaNixBarCode.getInstance().Create("4200500000012099123100500007", "barcode-test.png");
            // The using block disposes the bitmap, releasing its lock on the file before a later
            // run overwrites it.
            using (Bitmap png = new Bitmap("barcode-test.png"))
            {
                Assert.Equal(ImageFormat.Png, png.RawFormat);
                Assert.Equal(new Size(250, 75), png.Size);
                // Decode returns null when no barcode is found, so an unreadable image fails here
                // with a NullReferenceException rather than an assertion.
                Result result = new BarcodeReader().Decode(png);
                Assert.Equal(BarcodeFormat.CODE_128, result.BarcodeFormat);
                Assert.Equal("4200500000012099123100500007", result.Text);
            }
        }
    }
}
