/*
 * Declares a COM-imported interface with three read-only properties, each bound to its own
 * dispatch ID and returning another COM interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop;

[ComImport]
[TypeLibType(4160)]
[Guid("0A95813D-5F72-46AE-AD30-3CAF20DB9562")]
internal interface ISServerGroupBase
{
    /// <summary>
    /// The getters have no managed body; calls on them pass through COM interop to the object
    /// behind this interface.
    /// </summary>
    [DispId(102)]
    Internal.ISGroupServers Servers { [MethodImpl(MethodImplOptions.InternalCall)][DispId(102)][return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// SubGroups and ServerIDs share one return interface type.
    /// </summary>
    [DispId(103)]
    Internal.ISGroupAssociates SubGroups { [MethodImpl(MethodImplOptions.InternalCall)][DispId(103)][return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(104)]
    Internal.ISGroupAssociates ServerIDs { [MethodImpl(MethodImplOptions.InternalCall)][DispId(104)][return: MarshalAs(UnmanagedType.Interface)] get; }
}
