using CALLAREL.Library.Potpourri;
using Xunit;

namespace CALLAREL.Tests.Library
{
    public class KeyAndCryptoTests
    {
        [Fact]
        public void CryptoServiceRoundTrips()
        {
            var crypto = new CALLARELCryptoService();
            string encrypted = crypto.EncryptString("Lohn-Passwort 2024 äöü");
            Assert.NotEqual("Lohn-Passwort 2024 äöü", encrypted);
            Assert.Equal("Lohn-Passwort 2024 äöü", new CALLARELCryptoService().DecryptString(encrypted));
            Assert.Equal(string.Empty, crypto.EncryptString(string.Empty));
            Assert.Equal(string.Empty, crypto.DecryptString("not base64!"));   // unreadable input gives nothing
            Assert.Equal("4711", crypto.DecryptInt(crypto.EncryptInt("4711")));
            Assert.Equal(5, CALLARELCryptoService.GetHash("14/12/2026", 5).Length);
            Assert.Equal(CALLARELCryptoService.GetHash("14/12/2026", 5), CALLARELCryptoService.GetHash("14/12/2026", 5));
        }

        [Fact]
        public void KeyDecryptRefusesBlankAndMalformedSerials()
        {
            var key = new KeyDecrypt();
            key.Decrypt("   ");
            Assert.False(key.ValidSerialNumber());
            Assert.False(key.allowSalary);

            // Salary module, digits only, but the check digit and the date check do not fit.
            key.Decrypt("5212345123456");
            Assert.False(key.ValidSerialNumber());
            Assert.False(key.allowSalary);

            // Letters cannot be decoded at all; the settings dialog treats that as invalid.
            Assert.ThrowsAny<System.Exception>(() => new KeyDecrypt().Decrypt("ABCD-EFGH"));
        }
    }
}
