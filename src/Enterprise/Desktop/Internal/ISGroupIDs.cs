/*
 * Declares the COM enumerator interface for integer group IDs that GroupIDsClass implements, with
 * Count and an indexer added after the enumeration members. The interface is dual, so declaration
 * order fixes the vtable slot of each member and must not change.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [TypeLibType(4160)]
  [Guid("5873DFEC-7E74-45B0-B259-3C001C0C1A1D")]
  [ComImport]
  public interface ISGroupIDs : IEnumerable
  {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    new void Next([In] int lNumberRequested, [Out] out int pGroupID, [Out] out int plNumberReturned);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [TypeLibFunc((short) 65)]
    new void Reset();

    [DispId(3)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Skip([In] int lNumberRequested);

    [DispId(4)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new GroupIDs Clone();

    /// <summary>
    /// Dispatch id -4 is the standard new-enum id. The custom marshaler turns the returned
    /// IEnumVARIANT into an IEnumerator, which lets foreach walk the IDs.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [TypeLibFunc((short) 65)]
    new IEnumerator GetEnumerator();
    // Members the wrappers call that the type library import left out.
    int Count { get; }
    int this[object p0] { get; }
  }
}
