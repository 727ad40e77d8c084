/*
 * Declares an IUnknown-only COM interface, so calls bind purely by vtable slot and the member
 * carries no DispId.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("9F8964BD-67ED-4E1D-852B-B8AA4C844618")]
  internal interface IsCustomizable
  {
    /// <summary>
    /// The property bag is passed by ref with In and Out, so the callee can replace it, and the
    /// caller should use the returned reference afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Populate([In] [MarshalAs(UnmanagedType.Interface)] ISReportRefreshOptions pRefreshOptions, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ISProperties ppPropBag);
  }
}
