/*
 * Declares a file list that can add a file name, delete and look up entries by an object index,
 * and report a count.
 */
namespace AlraLios.Enterprise.Dest
{
    public interface ISDestinationFiles
    {
        void Add(string fileName);
        void Delete(object fileToDelete);

        int Count { get; }

        string this[object index] { get; }
    }
}
