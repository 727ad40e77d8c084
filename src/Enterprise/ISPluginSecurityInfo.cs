/*
 * Read-only access to PluginRoles plus two PluginRights sets: known rights and known limits.
 */
namespace AlraLios.Enterprise
{
    public interface ISPluginSecurityInfo
    {
        PluginRoles Roles { get; }

        PluginRights KnownRights { get; }

        PluginRights KnownLimits { get; }
    }
}
