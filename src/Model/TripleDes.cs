/*
 * Encrypts strings to Base64 and decrypts Base64 back to strings with Triple DES, using UTF-8 for
 * the text. The parameterless constructor uses the built-in key and IV, and the other constructor
 * takes the caller's key and IV. Both directions share Transform, which writes the bytes through a
 * CryptoStream into memory and finishes the final block so that padding is added or removed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MIVIVIK.Datenquellen.Model
{
    internal sealed class TripleDes
    {
        private readonly UTF8Encoding _utf8 = new UTF8Encoding();
        private readonly TripleDESCryptoServiceProvider _tripleDes = new TripleDESCryptoServiceProvider();

        private readonly byte[] _key = new byte[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
            16, 17, 18, 19, 20, 21, 22, 23, 24};

        private readonly byte[] _iv = new byte[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12,
            13, 14, 15, 16};
        
        public TripleDes()
        {
        }

        public TripleDes(byte[] key, byte[] iv)
        {
            _key = key;
            _iv = iv;
        }

        public string Encrypt(string message)
        {
            var input = _utf8.GetBytes(message);
            var result = Transform(input, _tripleDes.CreateEncryptor(_key, _iv));
            return Convert.ToBase64String(result);
        }

        public string Decrypt(string cipher)
        {
            // Input that is not valid Base64 makes FromBase64String throw before any decryption
            // happens.
            var input = Convert.FromBase64String(cipher);
            var result = Transform(input, _tripleDes.CreateDecryptor(_key, _iv));
            return _utf8.GetString(result);
        }

        private static byte[] Transform(byte[] input, ICryptoTransform cryptoTransform)
        {
            var memStream = new MemoryStream();
            var cryptStream = new CryptoStream(memStream, cryptoTransform, CryptoStreamMode.Write);
            cryptStream.Write(input, 0, input.Length);
            // Without this call, the last padded block would not reach the memory stream.
            cryptStream.FlushFinalBlock();
            memStream.Position = 0;
            var result = memStream.ToArray();
            memStream.Close();
            cryptStream.Close();
            return result;
        }
    }
}
