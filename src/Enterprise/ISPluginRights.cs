/*
 * Read-only collection of PluginRight items, looked up by an object index, with a count.
 */
namespace AlraLios.Enterprise
{
    public interface ISPluginRights
    {
        PluginRight this[object index] { get; }

        int Count { get; }
    }
}
