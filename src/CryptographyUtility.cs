using System;
using System.Security.Cryptography;
using System.Text;

namespace EPiServer.Personalization.Implementation
{
    public class CryptographyUtility
    {
        private static string defaultResult = "Unavailable";

        public static string Encrypt(string plainText)
        {
            if (PersonalizationSettings.Current != null)
            {
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_24_CHAR_KEY");
                tdes.IV = Encoding.ASCII.GetBytes("IV_PLHDR");

                var plainBytes = Encoding.ASCII.GetBytes(plainText);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length));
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
                var cipherBytes = Convert.FromBase64String(cipherText);
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_24_CHAR_KEY");
                tdes.IV = Encoding.ASCII.GetBytes("IV_PLHDR");
                return Encoding.ASCII.GetString(tdes.CreateDecryptor().TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
            else
            {
                return cipherText;
            }
        }        
    }
}
