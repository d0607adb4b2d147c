/*
 * Registers the personalization add-on as a shell module, passing its name and base paths to
 * ShellModule.
 */
using EPiServer.Shell.Modules;

namespace EPiServer.Personalization.Implementation
{
    public class PersonalizationModule : ShellModule
    {
        public PersonalizationModule(string name, string routeBasePath, string resourceBasePath) : base(name, routeBasePath, resourceBasePath)
        {
        }
    }
}
