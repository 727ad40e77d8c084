/*
 * Binds a COM coclass to managed code so that a collection of group description strings can be
 * walked one at a time with Next, Reset, Skip and Clone, or with foreach through GetEnumerator.
 * Every member is extern and InternalCall, so the runtime callable wrapper forwards each call to
 * the COM object. The class keeps no state of its own, and the enumeration position lives in that
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [Guid("368C95AD-C8F8-4C2E-B1D4-56D2D41C0C15")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class GroupDescriptionsClass : ISGroupDescriptions, GroupDescriptions, System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(1)]
    public virtual extern void Next([In] int lNumberRequested, [MarshalAs(UnmanagedType.BStr)] out string pGroupDesc, out int plNumberReturned);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    public virtual extern void Reset();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(3)]
    public virtual extern void Skip([In] int lNumberRequested);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [TypeLibFunc((short) 65)]
    [DispId(4)]
    public virtual extern GroupDescriptions Clone();

    /// <summary>
    /// Dispatch id -4 is the standard new-enum id. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
}
