/*
 * Read-only collection of integer folder ids, looked up by an object index, with a count.
 */
namespace AlraLios.Enterprise
{
    public interface ISRootFolderIDs
    {
        int this[object index] { get; }

        int Count { get; }
    }
}
