/*
 * Persists one personalization configuration record in the dynamic data store, which is created
 * and remapped automatically for this type. Current loads every stored record and returns the
 * first, or null when none exist. CryptographyUtility tests that null to decide whether to
 * transform text. Save writes this instance through the same store. The key and IV helpers build
 * random strings of 24 and 8 characters.
 */
using EPiServer.Data;
using EPiServer.Data.Dynamic;
using EPiServer.Logging;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;

namespace EPiServer.Personalization.Implementation
{
    [EPiServerDataStore(AutomaticallyCreateStore = true, AutomaticallyRemapStore = true)]
    public class PersonalizationSettings
    {
        private static readonly ILogger logger = LogManager.GetLogger();
        public Identity Id { get; set; }
        public string SiteUrl { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string LanguageTest { get; set; }
        public int LanguageIndexTest { get; set; }

        private static DynamicDataStore Store => DynamicDataStoreFactory.Instance.GetStore(typeof(PersonalizationSettings));
        /// <summary>
        /// Each read loads all records, so with several saved instances only the first returned is
        /// used.
        /// </summary>
        public static PersonalizationSettings Current => Store.LoadAll<PersonalizationSettings>().FirstOrDefault();

        public void Save()
        {
            logger.Debug("Save Personalization configurations to Dyanmic Data Store");
            Store.Save(this);
        }

        public static string GenerateNewKey()
        {
            logger.Debug("Generate new crypto key");
            // Its 24 ASCII characters give 24 bytes, a full Triple DES key length.
            return GenerateRandomString(24);
        }

        public static string GenerateNewInitialVector()
        {
            logger.Debug("Generate new crypto initilization vector");
            // Its 8 characters give 8 bytes, one Triple DES block, as an IV requires.
            return GenerateRandomString(8);
        }

        private static string GenerateRandomString(int length)
        {
            var chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$%^&*?0123456789";
            // The alphabet holds 45 symbols, and GetInt32 excludes its upper bound, so each
            // position independently draws an index from 0 to 44 using a cryptographic generator.
            return new string(Enumerable.Repeat(chars, length).Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
        }

        public static string GetLanguage()
        {
            logger.Debug("Get localization language.");
            return CultureInfo.CurrentUICulture.Name;
        }            
    }
}
