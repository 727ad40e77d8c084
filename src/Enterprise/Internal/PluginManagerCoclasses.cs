namespace AlraLios.Enterprise.Internal
{
    // Coclass interfaces of the plug-in manager's native classes (the wrappers' COM_CLASS types).
    public interface PluginManager : ISPluginManager {}
    public interface PluginInfo : ISPluginInfo {}
    public interface Plugins : ISPlugins {}
    public interface PluginRight : ISPluginRight {}
    public interface PluginRights : ISPluginRights {}
    public interface PluginRole : ISPluginRole {}
    public interface PluginRoles : ISPluginRoles {}
    public interface PluginSecurityInfo : ISPluginSecurityInfo {}
    public interface RootFolderIDs : ISRootFolderIDs {}

    // Native interfaces that the wrappers call and the type library left out.
    public interface ISPluginSecurityInfo
    {
        ISPluginRoles Roles { get; }
        ISPluginRights KnownRights { get; }
        ISPluginRights KnownLimits { get; }
    }

    public interface ISPluginRole
    {
        AlraLios.Enterprise.CeRole Role { get; }
        string Description { get; }
        ISPluginRights Rights { get; }
    }

    public interface ISPluginRight
    {
        int Id { get; }
        string Description { get; }
        int DescriptionId { get; }
        string Category { get; }
    }
}
