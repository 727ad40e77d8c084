/*
 * Declares one profile value item whose value is a readable, writable string.
 */
namespace AlraLios.Enterprise.Desktop
{
    public interface ISProfileValueItem
    {
        string ValueItemValue { set; get; }
    }


}
