/*
 * Editor-hidden byte enum of four states: NotSet as 0 and the default, then Created, Loaded and
 * Saved.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum StateMode : byte
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        NotSet,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Created,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Loaded,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Saved
    }
}
