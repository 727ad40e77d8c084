/*
 * Lets an object expose a read-write string ID; hidden from editor IntelliSense.
 */
namespace AlraLios.Enterprise.WebControls
{
    using System.ComponentModel;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IUnique
    {
        string ID { get; set; }
    }
}
