/*
 * Binds a COM coclass that exposes integer group IDs, walked with Next, Reset, Skip and Clone, or
 * with foreach through GetEnumerator. The class declares no bodies: the runtime callable wrapper
 * sends each call to the COM object, which keeps the position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [Guid("852A92CA-E37E-41BA-AA93-EF6A186F874A")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport]
  public class GroupIDsClass : ISGroupIDs, GroupIDs, System.Collections.IEnumerable
  {
    /// <summary>
    /// pGroupID holds a single int, so each call can yield at most one ID. Check plNumberReturned
    /// before using pGroupID.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Next([In] int lNumberRequested, out int pGroupID, out int plNumberReturned);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(2)]
    public virtual extern void Reset();

    [DispId(3)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Skip([In] int lNumberRequested);

    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    public virtual extern GroupIDs Clone();

    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [TypeLibFunc((short) 65)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
}
