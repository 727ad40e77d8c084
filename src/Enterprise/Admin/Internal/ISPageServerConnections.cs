/*
 * Describes a dispatchable, dual COM collection of page-server connections that can be walked
 * through Next, Reset and Skip or through a .NET enumerator.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Runtime.CompilerServices;

  [Guid("A2D1D454-1056-4484-8E48-840AC5A54E51"), TypeLibType((short)0x1040)]
  [ComImport] public interface ISPageServerConnections : IEnumerable
  {
    /// <summary>
    /// Hidden and restricted in the type library; NumberReturned tells how many of the NumRequested
    /// records were filled in.
    /// </summary>
    [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x41)]
    void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out PageServerConnection ppPSRecord, out int NumberReturned);
    [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
    void Reset();
    [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
    void Skip([In] int NumProps);
    /// <summary>
    /// Dispatch ID -4 is the standard new-enum member, and the marshaler turns the COM enumerator
    /// it returns into a .NET IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short)1)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    // Members the wrappers call that the type library import left out.
    int Count { get; }
    /// <summary>
    /// Yields the ISPageServerConnection interface, not the coclass type that Next gives out.
    /// </summary>
    AlraLios.Enterprise.Admin.Internal.ISPageServerConnection this[object p0] { get; }
  }
}
