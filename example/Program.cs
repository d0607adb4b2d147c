// Does the host's part: loads the module, then runs each of its jobs.
using EPiServer.Personalization.Implementation;
using System;

var module = new PersonalizationModule("Personalization", "/personalization", "/modules/personalization");
Console.WriteLine($"Module: {module.Name} {module.RouteBasePath} {module.ResourceBasePath}");
// Runs Encrypt before any settings are saved, where the tests expect it to give "Unavailable".
Console.WriteLine($"Before settings: {CryptographyUtility.Encrypt("sample text")}");

var settings = new PersonalizationSettings { SiteUrl = "http://localhost/", Email = "admin@localhost" };
settings.Save();
// Without command-line arguments the loop runs once, on "sample text".
foreach (var text in args.Length > 0 ? args : new[] { "sample text" })
{
    settings.Password = CryptographyUtility.Encrypt(text);
    settings.Save();
    // Reads the password back through Current instead of the local settings object, so the printed
    // cipher is the one Current returns after Save.
    var password = PersonalizationSettings.Current.Password;
    Console.WriteLine($"Text: {text} Cipher: {password} Decrypted: {CryptographyUtility.Decrypt(password)}");
}

// The generated key and initial vector are only printed and are not stored in the settings.
Console.WriteLine($"Key: {PersonalizationSettings.GenerateNewKey()}");
Console.WriteLine($"Initial vector: {PersonalizationSettings.GenerateNewInitialVector()}");
Console.WriteLine($"Language: {PersonalizationSettings.GetLanguage()}");
