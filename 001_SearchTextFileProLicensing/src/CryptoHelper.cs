/*
 * Encrypts and decrypts text as UTF-8 bytes with AES and carries the ciphertext as Base64, and
 * hashes text with SHA-256 after a fixed salt. CreateAlgorithm derives the key and IV again from
 * the constant pass phrase and salt on each call. Every call therefore gets the same key and IV,
 * so text from EncryptText decrypts with DecryptText in any later run.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SearchTextFilePro.Licensing
{
    /// <summary>
    /// The encryption of the license files and of the registration log, and the hash of the registration keys.
    /// Each encrypted text is one line of Base64.
    /// </summary>
    public static class CryptoHelper
    {
        private const string PassPhrase = "SearchTextFilePro.Licensing";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("STFP-Licensing-Salt");
        private const int KeyDerivationIterations = 1000;

        public static string EncryptText(string plainText)
        {
            using (var algorithm = CreateAlgorithm())
            using (var encryptor = algorithm.CreateEncryptor())
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
        }

        public static string DecryptText(string cipherText)
        {
            using (var algorithm = CreateAlgorithm())
            using (var decryptor = algorithm.CreateDecryptor())
            {
                // Text that is not valid Base64 throws here, before any decryption is tried.
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }

        public static byte[] CalculateSaltedHash(string text)
        {
            using (var sha = SHA256.Create())
            using (var stream = new MemoryStream())
            {
                // The salt bytes go in before the text, so the hash covers salt followed by text,
                // and equal texts always give the same 32-byte hash.
                stream.Write(Salt, 0, Salt.Length);
                byte[] textBytes = Encoding.UTF8.GetBytes(text);
                stream.Write(textBytes, 0, textBytes.Length);
                return sha.ComputeHash(stream.ToArray());
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            // The caller owns the returned algorithm, and both callers dispose it with a using
            // block.
            var algorithm = Aes.Create();
            using (var keyDerivation = new Rfc2898DeriveBytes(PassPhrase, Salt, KeyDerivationIterations))
            {
                // The key and IV come from one derivation stream, taken in order: the first 32
                // bytes make the 256-bit key and the next 16 bytes make the IV. Swapping these two
                // calls or changing the iteration count changes both values, and existing
                // encrypted text would no longer decrypt.
                algorithm.Key = keyDerivation.GetBytes(32);
                algorithm.IV = keyDerivation.GetBytes(16);
            }
            return algorithm;
        }
    }
}
