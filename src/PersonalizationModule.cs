using EPiServer.Shell.Modules;
using System.Runtime.CompilerServices;

namespace EPiServer.Personalization.Implementation
{
    public class PersonalizationModule : ShellModule
    {
        public PersonalizationModule(string name, string routeBasePath, string resourceBasePath) : base(name, routeBasePath, resourceBasePath)
        {
        }
    }
}
