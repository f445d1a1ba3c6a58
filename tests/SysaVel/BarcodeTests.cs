using System.Drawing;
using System.Text;
using PDF417;
using SysaVel.Framework.Drawing.PDF417BarCode;
using Xunit;
using ZXing;

namespace CALLAREL.Tests.SysaVel
{
    public class BarcodeTests
    {
        [Fact]
        public void ConverterPDF417DrawsASymbolThatReadsBack()
        {
            const string text = "CALLAREL Lohnabrechnung 2024-01 CHF 5'432.10";
            // The height comes before the width.
            using (Image image = ConverterPDF417.CreatePDF417(Encoding.GetEncoding("ISO-8859-1").GetBytes(text),
                TypeBarCode.TextMode, 400, 900, 1, 1, 2, 4))
            {
                Assert.NotNull(image);
                Assert.Equal(900, image.Width);
                Assert.Equal(400, image.Height);
                Assert.Equal(text, Decode(image));
            }

            // The numeric mode encodes digits; the symbol reads back the same.
            using (Image image = ConverterPDF417.CreatePDF417(Encoding.ASCII.GetBytes("12345678901234567890"),
                TypeBarCode.NumericMode, 400, 900, 1, 1, 2, 4))
                Assert.Equal("12345678901234567890", Decode(image));

            // A size too small for a bitmap gives no image.
            Assert.Null(ConverterPDF417.CreatePDF417(new byte[] { 65 }, TypeBarCode.TextMode, 0, 0, 1, 1));
        }

        private static string Decode(Image image)
        {
            // The converter draws from the top left corner; the reader wants a quiet zone around.
            using (var framed = new Bitmap(image.Width + 40, image.Height + 40))
            using (Graphics g = Graphics.FromImage(framed))
            {
                g.Clear(Color.White);
                g.DrawImage(image, 20, 20, image.Width, image.Height);
                var reader = new BarcodeReader();
                reader.Options.PossibleFormats = new[] { BarcodeFormat.PDF_417 };
                reader.Options.TryHarder = true;
                Result result = reader.Decode(framed);
                return result == null ? null : result.Text;
            }
        }
    }
}
