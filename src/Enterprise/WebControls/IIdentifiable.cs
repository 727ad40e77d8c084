/*
 * Public interface exposing a settable ID, hidden from editor member listings.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IIdentifiable
    {
        string ID { get; set; }
    }
}
