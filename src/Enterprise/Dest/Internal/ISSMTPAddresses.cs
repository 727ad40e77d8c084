/*
 * Declares the dual COM interface for a list of SMTP address strings. Next, Reset, Skip and Clone
 * step through the list, Add and Delete change it, and GetEnumerator lets foreach walk it through
 * the runtime's enumerator marshaler.
 */
namespace AlraLios.Enterprise.Dest.Internal {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// TypeLibType 4160 is 0x1040, dispatchable plus dual, so calls can go through the vtable or
  /// through IDispatch.
  /// </summary>
  [Guid("CDC3E8B5-7840-4E11-9E88-9196879F8D2C"), TypeLibType(4160), ComImport]
  public interface ISSMTPAddresses : System.Collections.IEnumerable {
    [TypeLibFunc(65), DispId(0x60020000)]
    void Next([In] int NumRequested, [MarshalAs(UnmanagedType.BStr)] out string Address, out int NumberReturned);
    [DispId(0x60020001), TypeLibFunc(65)]
    void Reset();
    [DispId(0x60020002), TypeLibFunc(65)]
    void Skip([In] int NumProps);
    [DispId(0x60020003), TypeLibFunc(65)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SMTPAddresses Clone();
    /// <summary>
    /// DispId -4 marks the standard new-enum member, the marshaler wraps the returned COM
    /// enumerator as a managed IEnumerator, and new hides the inherited IEnumerable method.
    /// </summary>
    [TypeLibFunc(65), DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    [DispId(1)]
    void Add([In, MarshalAs(UnmanagedType.BStr)] string Address);
    [DispId(2)]
    void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
    // Members the wrappers call that the type library import left out.
    int Count { get; }
    string this[object p0] { get; }
  }
}
