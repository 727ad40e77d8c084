// Stands in for Visual Studio's web-site project automation (VsWebSite.Interop), which no package
// serves: a web site's Object is a VSWebSite whose References add assemblies to the site.
namespace VsWebSite
{
    public interface AssemblyReferences
    {
        void AddFromFile(string bstrPath);
    }

    public interface VSWebSite
    {
        AssemblyReferences References { get; }
    }
}
