/*
 * Declares the COM enumerator interface for group description strings that GroupDescriptionsClass
 * implements. It adds Count and an indexer to the Next, Reset, Skip, Clone and GetEnumerator
 * members. Because the interface is dual, member order sets the vtable slots, so the two added
 * members sit after GetEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [TypeLibType(4160)]
  [Guid("8F0DBE62-1CE6-42FD-AE40-01962F0937FC")]
  [ComImport]
  public interface ISGroupDescriptions : IEnumerable
  {
    /// <summary>
    /// pGroupDesc is a single BStr, so one call returns at most one description. Check
    /// plNumberReturned before reading it.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Next([In] int lNumberRequested, [MarshalAs(UnmanagedType.BStr), Out] out string pGroupDesc, [Out] out int plNumberReturned);

    [DispId(2)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Reset();

    [DispId(3)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Skip([In] int lNumberRequested);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(4)]
    new GroupDescriptions Clone();

    [TypeLibFunc((short) 65)]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    // Members the wrappers call that the type library import left out.
    int Count { get; }
    string this[object p0] { get; }
  }
}
