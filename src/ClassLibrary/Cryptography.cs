/*
 * Encrypts and decrypts strings with AES under a key kept in a file beside the program. Each
 * encryption draws a fresh IV and returns Base64 of the IV followed by the ciphertext, and
 * decryption splits that same layout apart. Both methods return an empty string for empty input
 * and also for any failure, which they log, so a caller cannot tell the two apart.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibrary
{
    public static class Cryptography
    {
        // The key is made at random on this machine's first use and kept beside the settings file, not in the code.
        private static readonly string KeyFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.key");

        /// <summary>
        /// Reads the key back from the file even right after writing it, so the file's bytes are
        /// always the key in use; deleting or replacing the file leaves every earlier ciphertext
        /// undecryptable.
        /// </summary>
        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            if (!File.Exists(KeyFilePath))
            {
                aes.GenerateKey();
                File.WriteAllBytes(KeyFilePath, aes.Key);
            }
            aes.Key = File.ReadAllBytes(KeyFilePath);
            return aes;
        }

        public static string EncryptPlainTextToCipherText(string PlainText, ILogger _logger)
        {
            if (string.IsNullOrEmpty(PlainText))
            {
                return "";
            }
            try
            {
                using (Aes aes = CreateAes())
                {
                    aes.GenerateIV();
                    using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // With AES's 128-bit block the IV is 16 bytes; a 5-byte UTF-8 input pads
                        // to one 16-byte block, giving 32 bytes in all and 44 Base64 characters.
                        ms.Write(aes.IV, 0, aes.IV.Length);
                        byte[] plainBytes = Encoding.UTF8.GetBytes(PlainText);
                        byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                        ms.Write(cipherBytes, 0, cipherBytes.Length);
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Cryptography : " + ex.Message);
                return "";
            }
        }

        public static string DecryptCipherTextToPlainText(string CipherText, ILogger _logger)
        {
            if (string.IsNullOrEmpty(CipherText))
            {
                return "";
            }
            try
            {
                byte[] allBytes = Convert.FromBase64String(CipherText);
                using (Aes aes = CreateAes())
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    // Takes the IV from the first BlockSize/8 = 16 bytes, where the encryptor
                    // wrote it; the remaining bytes are the ciphertext.
                    Array.Copy(allBytes, iv, iv.Length);
                    aes.IV = iv;
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        byte[] plainBytes = decryptor.TransformFinalBlock(allBytes, iv.Length, allBytes.Length - iv.Length);
                        return Encoding.UTF8.GetString(plainBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Cryptography : " + ex.Message);
                return "";
            }
        }
    }
}
