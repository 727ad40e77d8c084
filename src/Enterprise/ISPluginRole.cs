/*
 * Read-only pairing of a CeRole value with its description and its PluginRights.
 */
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
    public interface ISPluginRole
    {
        CeRole Role { get; }

        string Description { get; }

        PluginRights Rights { get; }
    }
}
