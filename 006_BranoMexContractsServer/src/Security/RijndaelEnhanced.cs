using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BranoMex.Common.Security
{
    /// <summary>
    /// Passphrase-based Rijndael (AES-256, CBC) text encryption. Each Encrypt call draws a fresh
    /// salt and IV and stores them ahead of the cipher text, so the same text encrypts differently
    /// every time; the output is Base64.
    /// </summary>
    public sealed class RijndaelEnhanced
    {
        /// <summary>
        /// Output layout is salt, then IV, then cipher text, and Decrypt reads the same offsets, so
        /// changing any size here makes earlier output unreadable. Example: 5 bytes of UTF-8 text
        /// pad to one 16-byte block, giving 16 + 16 + 16 = 48 bytes, which is 64 Base64 characters.
        /// </summary>
        private const int SaltSize = 16;
        private const int IvSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 1000;

        private readonly string _passPhrase;

        public RijndaelEnhanced(string passPhrase)
        {
            _passPhrase = passPhrase;
        }

        public string Encrypt(string plainText)
        {
            var salt = new byte[SaltSize];
            var iv = new byte[IvSize];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
                random.GetBytes(iv);
            }

            using (var rijndael = CreateRijndael(salt, iv))
            using (var stream = new MemoryStream())
            {
                // Salt and IV are written before the CryptoStream exists, so they sit unencrypted
                // ahead of the cipher text.
                stream.Write(salt, 0, salt.Length);
                stream.Write(iv, 0, iv.Length);
                using (var crypto = new CryptoStream(stream, rijndael.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // Null encrypts like empty text, which still yields one full 16-byte padding
                    // block.
                    var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                    crypto.Write(bytes, 0, bytes.Length);
                }

                // This runs after the CryptoStream is disposed, which writes the final padded
                // block; MemoryStream.ToArray still works on a closed stream.
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public string Decrypt(string cipherText)
        {
            var data = Convert.FromBase64String(cipherText);
            var salt = new byte[SaltSize];
            var iv = new byte[IvSize];
            // Input shorter than 32 bytes after Base64 decoding throws here.
            Array.Copy(data, 0, salt, 0, SaltSize);
            Array.Copy(data, SaltSize, iv, 0, IvSize);

            using (var rijndael = CreateRijndael(salt, iv))
            using (var decryptor = rijndael.CreateDecryptor())
            {
                var plain = decryptor.TransformFinalBlock(data, SaltSize + IvSize, data.Length - SaltSize - IvSize);
                return Encoding.UTF8.GetString(plain);
            }
        }

        private RijndaelManaged CreateRijndael(byte[] salt, byte[] iv)
        {
            // The key comes from the passphrase and this message's own salt, so every message also
            // gets its own key.
            using (var keyDerivation = new Rfc2898DeriveBytes(_passPhrase, salt, Iterations))
            {
                return new RijndaelManaged
                {
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = keyDerivation.GetBytes(KeySize),
                    IV = iv
                };
            }
        }
    }
}
