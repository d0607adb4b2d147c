// Stand-in for the host's shell module base class; the host itself is not part of this project.
namespace EPiServer.Shell.Modules
{
    public class ShellModule
    {
        public ShellModule(string name, string routeBasePath, string resourceBasePath)
        {
            Name = name;
            RouteBasePath = routeBasePath;
            ResourceBasePath = resourceBasePath;
        }

        public string Name { get; }
        public string RouteBasePath { get; }
        public string ResourceBasePath { get; }
    }
}
