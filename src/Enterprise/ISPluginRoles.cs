/*
 * Read-only collection of PluginRole items, looked up by an object index, with a count.
 */
namespace AlraLios.Enterprise
{
    public interface ISPluginRoles
    {
        PluginRole this[object index] { get; }

        int Count { get; }
    }
}
