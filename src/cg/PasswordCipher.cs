/*
 * Encrypts the stored e-mail password with a fixed-key symmetric cipher, as Base64 text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace cg
{
    static class PasswordCipher
    {
        /// <summary>
        /// With a 32-byte key, Aes works as AES-256, and the 16-byte IV is one block. Because both
        /// are constant, equal passwords always give equal text.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("EmailSendData.dat-password-key!!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("EmailSendData-iv");

        public static string Encrypt(string s)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(s ?? ""), true));
        }

        public static string Decrypt(string s)
        {
            // The input must be Base64 text that Encrypt produced. Any other input makes the
            // conversion or decryption throw.
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(s), false));
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(Key, IV) : aes.CreateDecryptor(Key, IV))
            {
                // Aes.Create defaults to CBC with PKCS7 padding, so the output rounds up to whole
                // 16-byte blocks: 5 bytes give 16, and 16 bytes give 32.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
