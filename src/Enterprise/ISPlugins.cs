/*
 * Read-only collection of PluginInfo entries, looked up by an object index, with a count.
 */
namespace AlraLios.Enterprise
{
    public interface ISPlugins
    {
        PluginInfo this[object index] { get; }

        int Count { get; }
    }
}
