/*
 * Wraps Triple DES in CBC mode with PKCS7 padding to encrypt and decrypt strings and unsigned
 * 32-bit numbers, and adds a static MD5-based digit string of fixed length. The constructor hashes
 * a constant with MD5 to get the key and stores it on the provider. Every encrypt or decrypt call
 * then builds a fresh transform from that key and the fixed vector, so the same input always gives
 * the same ciphertext. The string methods exchange Base64 text, while the Int methods go through
 * Transform and exchange decimal digit strings.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace CALLAREL.Library.Potpourri
{
    /// <summary>
    /// Provide crypto-functions.
    /// </summary>
    public class CALLARELCryptoService
    {
        /// <summary>
        /// Fixed eight-byte initialization vector, one Triple DES block long, reused by every
        /// transform in this class.
        /// </summary>
        private byte[] oInitVector = new byte[] { 154, 5, 168, 222, 165, 255, 65, 7 };
        private const string SCSKEY = "CRYPTO-KEY-PLACEHOLDER";
        private const int MaxKeyLength = 10;

        private TripleDESCryptoServiceProvider oProvider;
        private byte[] bKey;

        /// <summary>
        /// Constructer to create new instance of CALLARELCryptoService.
        /// </summary>
        public CALLARELCryptoService()
        {
            oProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider oMyProvider = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, a key length Triple DES accepts.
            bKey = oMyProvider.ComputeHash(Encoding.ASCII.GetBytes(SCSKEY));
            oMyProvider.Clear();
            oProvider.Key = bKey;
            oProvider.Mode = CipherMode.CBC;
            oProvider.Padding = PaddingMode.PKCS7;
        }

        /// <summary>
        /// Calulate the substiute hash.
        /// </summary>
        /// <param name="pToHash">String to substitute</param>
        /// <param name="pResultLength">the fixed length of the substitude</param>
        /// <returns>the substitute</returns>
        public static string GetHash(string pToHash, int pResultLength)
        {
            string sRet = string.Empty;
            UInt64 iPos;

            // Null input is not caught here and throws later in GetBytes.
            if (pToHash == string.Empty)
            {
                return string.Empty;
            }
            MD5CryptoServiceProvider oMyProvider = new MD5CryptoServiceProvider();
            // Only the first eight of the 16 hash bytes are read, as a UInt64 in machine byte
            // order, so the decimal form has at most 20 digits.
            iPos = BitConverter.ToUInt64(oMyProvider.ComputeHash(Encoding.UTF8.GetBytes(pToHash)), 0);
            oMyProvider.Clear();
            sRet = iPos.ToString();
            // Short results are left-padded with zeros and long ones keep their leading digits:
            // with pResultLength 4, the value 123 gives "0123" and 98765 gives "9876"; a negative
            // length makes Substring throw.
            if (sRet.Length <= pResultLength)
            {
                return sRet.PadLeft(pResultLength, '0');
            }
            return sRet.Substring(0, pResultLength);
        }

        /// <summary>
        /// Encrypt the strin g
        /// </summary>
        /// <param name="text">string to be encrypted</param>
        /// <returns>encrypted string</returns>
        public string EncryptString(string text)
        {
            if (text == string.Empty)
            {
                return string.Empty;
            }
            try
            {
                MemoryStream msOutput = new MemoryStream();
                // The StreamWriter encodes the text as UTF-8 into the crypto stream, which writes
                // ciphertext into msOutput.
                CryptoStream cryptStream = new CryptoStream(msOutput, oProvider.CreateEncryptor(bKey, oInitVector), CryptoStreamMode.Write);
                StreamWriter sw = new StreamWriter(cryptStream);
                sw.Write(text);
                sw.Flush();
                // FlushFinalBlock emits the padded last block; without it the output would be cut
                // short and fail to decrypt.
                cryptStream.FlushFinalBlock();
                sw.Flush();
                // GetBuffer returns the whole internal array, which can be longer than the data,
                // so only Length bytes are encoded.
                return Convert.ToBase64String(msOutput.GetBuffer(), 0, (int)msOutput.Length);
            }
            catch
            {
                // Any failure yields an empty string, which callers cannot tell apart from
                // encrypting empty input.
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypt the string
        /// </summary>
        /// <param name="text">string to be decrypted</param>
        /// <returns>decrypted string</returns>
        public string DecryptString(string text)
        {
            if (text == string.Empty)
            {
                return string.Empty;
            }
            try
            {
                // Bad Base64 throws here, and a wrong key or altered data throws while reading;
                // both land in the catch below.
                MemoryStream msOutput = new MemoryStream(Convert.FromBase64String(text));
                CryptoStream cryptStream = new CryptoStream(msOutput, oProvider.CreateDecryptor(bKey, oInitVector), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cryptStream);
                return sr.ReadToEnd();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypt the string
        /// </summary>
        /// <param name="text">string to be encrypted</param>
        /// <returns>encrypted string</returns>
        public string EncryptInt(string text)
        {
            string sRet;

            if (text == string.Empty)
            {
                return string.Empty;
            }
            // The four bytes of the UInt32 are padded by PKCS7 to exactly one eight-byte block, so
            // the ciphertext fills a UInt64. Text that is not a valid UInt32 throws, and nothing
            // here catches it.
            sRet = BitConverter.ToUInt64(Transform(BitConverter.GetBytes(UInt32.Parse(text)), oProvider.CreateEncryptor(bKey, oInitVector)), 0).ToString();
            // Pads to 20 digits, the width of UInt64.MaxValue, so every result has the same
            // length.
            while (sRet.Length < 20)
            {
                sRet = sRet.Insert(0, "0");
            }
            return sRet;
        }

        /// <summary>
        /// Decrypt the string
        /// </summary>
        /// <param name="text">string to be decrypted</param>
        /// <returns>decrypted string</returns>
        public string DecryptInt(string text)
        {
            if (text == string.Empty)
            {
                return string.Empty;
            }
            // Reverses EncryptInt: the digit string becomes eight bytes, decryption strips the
            // padding back to four, and those are read as a UInt32. Invalid input throws to the
            // caller.
            return BitConverter.ToUInt32(Transform(BitConverter.GetBytes(Convert.ToUInt64(text))
                                                  , oProvider.CreateDecryptor(bKey, oInitVector)), 0).ToString();
        }

        /// <summary>
        /// Runs the input through the given transform in one pass and returns all of the output,
        /// including the padded final block.
        /// </summary>
        private byte[] Transform(byte[] input, ICryptoTransform CryptoTransform)
        {
            MemoryStream memStream = new MemoryStream();
            CryptoStream cryptStream = new CryptoStream(memStream, CryptoTransform, CryptoStreamMode.Write);
            cryptStream.Write(input, 0, input.Length);
            cryptStream.FlushFinalBlock();
            memStream.Position = 0;

            // ToArray copies every written byte whatever Position is.
            byte[] result = memStream.ToArray();

            memStream.Close();
            cryptStream.Close();

            return result;
        }
    }
}
