/*
 * Encrypts and decrypts strings with Triple DES using a fixed key and IV, turning text into bytes
 * via UTF-8 and ciphertext into text via Base64. Both methods run only when a
 * PersonalizationSettings record exists. Otherwise Encrypt returns a placeholder word and Decrypt
 * hands its input back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EPiServer.Personalization.Implementation
{
    public class CryptographyUtility
    {
        /// <summary>
        /// Returned by Encrypt in place of ciphertext when no settings record is stored.
        /// </summary>
        private static string defaultResult = "Unavailable";

        public static string Encrypt(string plainText)
        {
            if (PersonalizationSettings.Current != null)
            {
                using TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_24_CHAR_KEY");
                tdes.IV = Encoding.ASCII.GetBytes("IV_PLHDR");

                var plainBytes = Encoding.UTF8.GetBytes(plainText);
                using var encryptor = tdes.CreateEncryptor();
                // TransformFinalBlock pads the last 8-byte block, so 5 UTF-8 bytes become 8 cipher
                // bytes, which Base64 turns into 12 characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
            else
            {
                return defaultResult;
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (PersonalizationSettings.Current != null)
            {
                // Invalid Base64 throws here, before any cipher object is created.
                var cipherBytes = Convert.FromBase64String(cipherText);
                using TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_24_CHAR_KEY");
                tdes.IV = Encoding.ASCII.GetBytes("IV_PLHDR");
                using var decryptor = tdes.CreateDecryptor();
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
            else
            {
                // Input is returned unchanged, so the placeholder from Encrypt passes through as
                // is.
                return cipherText;
            }
        }        
    }
}
