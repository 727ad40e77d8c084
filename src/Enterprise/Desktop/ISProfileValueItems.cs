/*
 * Declares a collection of profile value items, indexed by an object key, that can add an item
 * from a value string, delete, clear and count.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
namespace AlraLios.Enterprise.Desktop
{
    public interface ISProfileValueItems
    {
        UserProfileValueItem this[object index] { get; }
        UserProfileValueItem Add(string profileValueItemValue);
        void Delete(object index);
        void Clear();
        int Count { get; }
    }
}
