/*
 * Binds the COM class behind the SMTP address collection so that managed code can create it and
 * call it through ISSMTPAddresses. Every method here is an extern stub that the runtime forwards
 * to the COM object, so no logic runs in this class.
 */
namespace AlraLios.Enterprise.Dest.Internal {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The Guid is the class id: for a ComImport class, new creates the COM object from it, and
  /// ClassInterfaceType.None means no extra class interface is generated.
  /// </summary>
  [Guid("C6C39E9C-BC8C-468C-A59A-BC4027850B5B"), ClassInterface(ClassInterfaceType.None), ComImport]
  public class SMTPAddressesClass : ISSMTPAddresses, SMTPAddresses, IEnumerable {
    [TypeLibFunc(65), DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.BStr)] out string Address, out int NumberReturned);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001), TypeLibFunc(65)]
    public virtual extern void Reset();
    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(65), DispId(0x60020002)]
    public virtual extern void Skip([In] int NumProps);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003), TypeLibFunc(65)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern SMTPAddresses Clone();
    /// <summary>
    /// A foreach over an instance lands here, and the marshaler turns the COM enumerator into a
    /// managed IEnumerator.
    /// </summary>
    [TypeLibFunc(65), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string Address);
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }
}
