/*
 * Three xUnit facts check the settings and encryption code. Encryption gives "Unavailable" and
 * decryption passes text through until settings are saved, and after that text round-trips.
 * Generated keys and initial vectors are 24 and 8 characters from one alphabet, and the language
 * follows the UI culture. The first fact assumes no settings were saved earlier in the same
 * process.
 */
using EPiServer.Personalization.Implementation;
using System.Globalization;
using Xunit;

namespace EPiServer.Personalization.Tests
{
    public class PersonalizationTests
    {
        [Fact]
        public void CryptographyWaitsForSavedSettings()
        {
            Assert.Equal("Unavailable", CryptographyUtility.Encrypt("secret"));
            Assert.Equal("secret", CryptographyUtility.Decrypt("secret"));

            var settings = new PersonalizationSettings { SiteUrl = "http://localhost/", Email = "admin@localhost" };
            settings.Save();
            Assert.Equal("http://localhost/", PersonalizationSettings.Current.SiteUrl);
            Assert.Equal("admin@localhost", PersonalizationSettings.Current.Email);

            var cipher = CryptographyUtility.Encrypt("secret");
            Assert.NotEqual("secret", cipher);
            Assert.Equal("secret", CryptographyUtility.Decrypt(cipher));
            // The accented character checks that the round trip keeps text beyond ASCII.
            Assert.Equal("café", CryptographyUtility.Decrypt(CryptographyUtility.Encrypt("café")));
        }

        [Fact]
        public void NewKeyAndInitialVectorUseTheAlphabet()
        {
            // The alphabet is the uppercase letters, the digits and the symbols !@#$%^&*?.
            Assert.Matches("^[A-Z0-9!@#$%^&*?]{24}$", PersonalizationSettings.GenerateNewKey());
            Assert.Matches("^[A-Z0-9!@#$%^&*?]{8}$", PersonalizationSettings.GenerateNewInitialVector());
        }

        [Fact]
        public void LanguageIsTheCurrentUICulture()
        {
            // Sets the UI culture for the running thread, and the test does not restore it
            // afterwards.
            CultureInfo.CurrentUICulture = new CultureInfo("sv-SE");
            Assert.Equal("sv-SE", PersonalizationSettings.GetLanguage());
        }
    }
}
