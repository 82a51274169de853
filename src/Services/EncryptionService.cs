/*
 * Encrypts and decrypts strings with AES under a 256-bit key that Rfc2898DeriveBytes derives from
 * a fixed passphrase and salt. ProxyService uses it for the stored proxy password. Encrypt writes
 * base64 of the IV, a colon, then base64 of the ciphertext. Decrypt accepts that form or a bare
 * base64 value. Text is UTF-16 both ways, and blank input gives an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace WindowsFirewallControl.Services
{
    class EncryptionService
    {
        private static readonly byte[] Salt = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C };
        private const string EcryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        internal static string Encrypt(string clearText)
        {
            if (string.IsNullOrWhiteSpace(clearText))
            {
                return string.Empty;
            }

            byte[] inputBuffer = Encoding.Unicode.GetBytes(clearText);

            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(EcryptionKey, Salt);

                // If Aes.Create gives null, the text is returned unchanged.
                if (aes != null)
                {
                    aes.Key = derive.GetBytes(32);
                    // A new random IV for each value, kept in front of it, so that equal texts differ.
                    aes.GenerateIV();

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(inputBuffer, 0, inputBuffer.Length);
                            // Closing flushes the final padded block into ms; reading it earlier
                            // would lose that block.
                            cs.Close();
                        }

                        clearText = Convert.ToBase64String(aes.IV) + ":" + Convert.ToBase64String(ms.ToArray());
                    }
                }
            }

            return clearText;
        }

        internal static string Decrypt(string cipherText)
        {
            if (string.IsNullOrWhiteSpace(cipherText))
            {
                return string.Empty;
            }

            // Base64 never holds spaces, so any space is turned back into a '+'.
            cipherText = cipherText.Replace(" ", "+");
            // A value written before the IV was kept with it has no IV part and takes the derived one.
            string[] parts = cipherText.Split(':');
            // The last part is the ciphertext whether or not an IV prefix exists. For example,
            // "AAA=:BBB=" gives "BBB=".
            byte[] inputBuffer = Convert.FromBase64String(parts[parts.Length - 1]);

            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(EcryptionKey, Salt);

                if (aes != null)
                {
                    aes.Key = derive.GetBytes(32);
                    // The same derived stream continues, so the fallback IV is the 16 bytes after
                    // the 32 key bytes and is the same for every value.
                    aes.IV = parts.Length > 1 ? Convert.FromBase64String(parts[0]) : derive.GetBytes(16);

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(inputBuffer, 0, inputBuffer.Length);
                            cs.Close();
                        }

                        // A wrong key or IV usually fails the padding check on Close and throws a
                        // CryptographicException.
                        cipherText = Encoding.Unicode.GetString(ms.ToArray());
                    }
                }
            }

            return cipherText;
        }
    }
}
