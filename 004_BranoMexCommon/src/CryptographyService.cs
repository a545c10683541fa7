/*
 * Provides encryption, hashing and password helpers. Encrypt and Decrypt take the same key and IV
 * from a fresh PBKDF2 stream that CreatePDB builds from fixed constants, so either side holding
 * the constants can reverse the other. GenerateArchivePassword encrypts a file name into a
 * repeatable password. The remaining helpers build or unwrap SecureString passwords and Basic-auth
 * headers.
 */
using System;
using System.IO;
using System.Text;
using BranoMex.Common.Extensions;
using System.Net;
using System.Security.Cryptography;
using System.Security;

namespace BranoMex.Common
{
    /// <summary>
    /// Simple aes encryption tool.
    /// </summary>
    public static class CryptographyService
    {
        #region Constants

        const string ENCRYPTION_KEY = "<encryption-key>";
        const string PASSWORD_HASH = "<password-hash>";

        const string SALT_KEY = "<salt-key>";
        const string VI_KEY = "<iv-key-16bytes>";

        const string PDB_SALT = "<pdb-salt>";

        const string SERVER_PASSWORD = "<server-password>";

        #endregion

        #region Methods

        #region Private
        /// <summary>
        /// Returns a new derivation object on each call, so every caller reads the derived bytes
        /// from their start and gets the same key and IV.
        /// </summary>
        private static Rfc2898DeriveBytes CreatePDB()
        {
            var saltBytes = Encoding.ASCII.GetBytes(PDB_SALT);

            return new Rfc2898DeriveBytes(ENCRYPTION_KEY, saltBytes);
        }
        #endregion

        /// <summary>
        /// Encrypts the UTF-8 file name with Rijndael in CBC mode under a key and IV built only
        /// from constants, so the same name always gives the same password. Zero padding fills the
        /// last block: a 10-byte name gives 16 cipher bytes and a 24-character base 64 result.
        /// </summary>
        public static string GenerateArchivePassword(string filename)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(filename);

            using (var keyDerivationFunction = new Rfc2898DeriveBytes(PASSWORD_HASH, Encoding.ASCII.GetBytes(SALT_KEY)))
            {
                var keyBytes = keyDerivationFunction.GetBytes(256 / 8);

                using (var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros })
                {
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VI_KEY)))
                    {
                        byte[] cipherTextBytes;

                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // The padded last block is written only by FlushFinalBlock, so
                                // ToArray must come after it.
                                cryptoStream.FlushFinalBlock();

                                cipherTextBytes = memoryStream.ToArray();

                                cryptoStream.Close();
                            }

                            memoryStream.Close();
                        }

                        return Convert.ToBase64String(cipherTextBytes);
                    }
                }
            }
        }

        /// <summary>
        /// Hashes the UTF-16 little-endian bytes of the text with SHA-256; the 32-byte digest
        /// always becomes a 44-character base 64 string, and equal inputs give equal hashes.
        /// </summary>
        public static string GetHash(this string password)
        {
            UnicodeEncoding encoding = new UnicodeEncoding();

            var bytesToHash = encoding.GetBytes(password);

            using (var hashProvidor = new SHA256Managed())
            {
                var hashedBytes = hashProvidor.ComputeHash(bytesToHash);

                return Convert.ToBase64String(hashedBytes);
            }
        }

        /// <summary>
        /// A keyed hash (HMAC-SHA256 over the UTF-16 text, as GetHash hashes it), base 64.
        /// </summary>
        public static string GetHash(this string text, string key)
        {
            var encoding = new UnicodeEncoding();

            using (var hashProvider = new HMACSHA256(encoding.GetBytes(key)))
            {
                return Convert.ToBase64String(hashProvider.ComputeHash(encoding.GetBytes(text)));
            }
        }

        /// <summary>
        /// Encodes the text as UTF-16, encrypts it with AES in its default CBC mode with PKCS7
        /// padding, and returns base 64: "abc" is 6 bytes, padded to 16, giving 24 characters.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            var clearBytes = Encoding.Unicode.GetBytes(clearText);

            using (var encryptor = Aes.Create())
            {
                if (encryptor == null)
                {
                    throw new NullReferenceException();
                }

                using (var pdb = CreatePDB())
                {
                    // Key must be taken before IV because both come from one derived stream;
                    // Decrypt reads them in the same order, and swapping them here alone would
                    // break decryption of existing values.
                    encryptor.Key = pdb.GetBytes(32);
                    encryptor.IV = pdb.GetBytes(16);

                    using (var ms = new MemoryStream())
                    {
                        using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(clearBytes, 0, clearBytes.Length);
                            cs.Close();
                        }

                        clearText = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }

            return clearText;
        }

        public static string Decrypt(string cipherText)
        {
            var cipherBytes = Convert.FromBase64String(cipherText);

            using (var encryptor = Aes.Create())
            {
                if (encryptor == null)
                {
                    throw new NullReferenceException();
                }

                using (var pdb = CreatePDB())
                {
                    encryptor.Key = pdb.GetBytes(32);
                    encryptor.IV = pdb.GetBytes(16);

                    using (var ms = new MemoryStream())
                    {
                        using (var cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(cipherBytes, 0, cipherBytes.Length);
                            // Close processes the last block and checks its padding, so a wrong
                            // key or damaged input usually fails here with a
                            // CryptographicException.
                            cs.Close();
                        }

                        cipherText = Encoding.Unicode.GetString(ms.ToArray());
                    }
                }
            }

            return cipherText;
        }

        /// <summary>
        /// Copies the fixed server password into a SecureString character by character, then makes
        /// it read-only.
        /// </summary>
        public static SecureString GetServerSecurePassword()
        {
            var secureString = new SecureString();

            foreach (var passwordChar in SERVER_PASSWORD)
            {
                secureString.AppendChar(passwordChar);
            }

            secureString.MakeReadOnly();

            return secureString;
        }

        /// <summary>
        /// Builds a ten-character read-only password; each character is drawn independently by
        /// GetRandomChar.
        /// </summary>
        public static SecureString GenerateRandomSecurePassword()
        {
            SecureString secureString = new SecureString();

            for (int i = 0; i < 10; i++)
            {
                secureString.AppendChar(GetRandomChar());
            }

            secureString.MakeReadOnly();

            return secureString;
        }

        /// <summary>
        /// NetworkCredential turns the secure string back into a plain string.
        /// </summary>
        public static string TranslatePassword(this SecureString inputSecureString)
        {
            return new NetworkCredential(string.Empty, inputSecureString).Password;
        }

        /// <summary>
        /// Picks one character from a 73-character set using four bytes from a cryptographic random
        /// generator. For example, a random value of 100 gives 100 % 73 = 27, which is the letter
        /// 'v'.
        /// </summary>
        private static char GetRandomChar()
        {
            string charactersBase = "$%#@!*abcdefghijklmnopqrstuvwxyz1234567890?;:ABCDEFGHIJKLMNOPQRSTUVWXYZ^&";

            var randomBytes = new byte[4];

            using (var randomNumberGenerator = new RNGCryptoServiceProvider())
            {
                randomNumberGenerator.GetBytes(randomBytes);
            }

            int index = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)charactersBase.Length);

            return charactersBase[index];
        }

        /// <summary>
        /// Joins user and password with a colon, encodes the result as UTF-8 and then base 64, and
        /// adds the scheme prefix: user 'a' with password 'b' gives 'Basic YTpi'.
        /// </summary>
        public static string GetStringForBasicAuth(string user, string password)
        {
            var encoding = new UTF8Encoding();

            var bytes = encoding.GetBytes(string.Format("{0}:{1}", user, password).ToCharArray());

            var base64 = Convert.ToBase64String(bytes);

            return "Basic " + base64;
        }

        /// <summary>
        /// Drops the first six characters without checking them, then decodes and splits at the
        /// first colon, so a password may contain colons but a user name cannot. A value with no
        /// colon makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static void GetStringFromBasicAuth(string authHeader, out string username, out string password)
        {
            var groupWithBasicAuthInfo = authHeader.Substring("Basic ".Length).Trim();
                
            UTF8Encoding encoding = new UTF8Encoding();

            string result = encoding.GetString(Convert.FromBase64String(groupWithBasicAuthInfo));

            int indexOfColon = result.IndexOf(':');

            username = result.Substring(0, indexOfColon);

            password = result.Substring(indexOfColon + 1);
        }
        #endregion
    }
}
