/*
 * Byte-backed enum of five data model modes, with Empty as 0 and the default. The type and every
 * member carry EditorBrowsable Never, so editors leave them out of member listings.
 */
using System.ComponentModel;
using C=AlraLios.Enterprise;

namespace AlraLios.Enterprise.WebControls
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum DataModelMode : byte
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        Empty,
        [EditorBrowsable(EditorBrowsableState.Never)]
        DesignTime,
        [EditorBrowsable(EditorBrowsableState.Never)]
        ViewState,
        [EditorBrowsable(EditorBrowsableState.Never)]
        PostData,
        [EditorBrowsable(EditorBrowsableState.Never)]
        DataSource
    }
}
